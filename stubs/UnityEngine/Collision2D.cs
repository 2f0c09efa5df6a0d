// Stand-in for the Unity engine: Collision2D, what OnCollisionEnter2D/Stay2D/Exit2D receive.
namespace UnityEngine
{
	/// <summary>A contact between the receiver (otherCollider) and another collider (collider).</summary>
	public class Collision2D
	{
		internal Collision2D(Collider2D collider, Collider2D otherCollider, Rigidbody2D rigidbody, Rigidbody2D otherRigidbody,
			Vector2 relativeVelocity, ContactPoint2D[] contacts)
		{
			this.collider = collider;
			this.otherCollider = otherCollider;
			this.rigidbody = rigidbody;
			this.otherRigidbody = otherRigidbody;
			this.relativeVelocity = relativeVelocity;
			this.contacts = contacts;
		}

		/// <summary>The other collider.</summary>
		public Collider2D collider { get; }
		/// <summary>The receiver's collider.</summary>
		public Collider2D otherCollider { get; }
		/// <summary>The other collider's body, or null.</summary>
		public Rigidbody2D rigidbody { get; }
		/// <summary>The receiver's body, or null.</summary>
		public Rigidbody2D otherRigidbody { get; }
		/// <summary>Velocity of the other body relative to the receiver's, before the contact was resolved.</summary>
		public Vector2 relativeVelocity { get; }
		/// <summary>Contact points; empty for OnCollisionExit2D.</summary>
		public ContactPoint2D[] contacts { get; }

		/// <summary>As in Unity: the other body's GameObject, or the other collider's when it has no body.</summary>
		public GameObject gameObject { get { return rigidbody != null ? rigidbody.gameObject : collider.gameObject; } }
	}
}
