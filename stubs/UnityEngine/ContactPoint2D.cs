// Stand-in for the Unity engine: ContactPoint2D, one point where two colliders touch.
namespace UnityEngine
{
	/// <summary>Contact point as seen by the receiver: normal points from the other collider towards the receiver.</summary>
	public struct ContactPoint2D
	{
		internal ContactPoint2D(Vector2 point, Vector2 normal, float separation, Collider2D collider, Collider2D otherCollider, Vector2 relativeVelocity)
		{
			this.point = point;
			this.normal = normal;
			this.separation = separation;
			this.collider = collider;
			this.otherCollider = otherCollider;
			this.relativeVelocity = relativeVelocity;
		}

		public Vector2 point { get; }
		public Vector2 normal { get; }
		/// <summary>Negative while the colliders overlap.</summary>
		public float separation { get; }
		/// <summary>The other collider.</summary>
		public Collider2D collider { get; }
		/// <summary>The receiver's collider.</summary>
		public Collider2D otherCollider { get; }
		public Vector2 relativeVelocity { get; }
	}
}
