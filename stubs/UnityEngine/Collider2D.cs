// Stand-in for the Unity engine: Collider2D, the base of the 2D collider shapes.
namespace UnityEngine
{
	/// <summary>
	/// Base of BoxCollider2D and CircleCollider2D. Physics2D finds enabled colliders on active
	/// GameObjects each step; a collider moves with the nearest Rigidbody2D on itself or a parent.
	/// </summary>
	public abstract class Collider2D : Behaviour
	{
		public bool isTrigger;
		/// <summary>Centre offset in the transform's local space.</summary>
		public Vector2 offset;

		/// <summary>The Rigidbody2D on this GameObject or the nearest parent, or null.</summary>
		public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }

		/// <summary>The shape in world space.</summary>
		internal abstract Physics2D.Shape GetShape();

		/// <summary>World centre: the offset scaled, rotated and moved with the transform.</summary>
		internal Vector2 WorldCenter()
		{
			Transform t = transform;
			return t.position + t.rotation * Vector3.Scale(offset, t.lossyScale);
		}
	}
}
