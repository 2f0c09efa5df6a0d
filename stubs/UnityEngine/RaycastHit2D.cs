// Stand-in for the Unity engine: RaycastHit2D, what Physics2D.Raycast returns.
namespace UnityEngine
{
	/// <summary>Result of a ray cast; converts to false when nothing was hit (collider is null).</summary>
	public struct RaycastHit2D
	{
		internal RaycastHit2D(Collider2D collider, Vector2 point, Vector2 normal, float distance, float fraction)
		{
			this.collider = collider;
			this.point = point;
			this.normal = normal;
			this.distance = distance;
			this.fraction = fraction;
		}

		public Collider2D collider { get; }
		public Vector2 point { get; }
		public Vector2 normal { get; }
		public float distance { get; }
		/// <summary>Distance as a fraction of the ray's length.</summary>
		public float fraction { get; }

		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}
}
