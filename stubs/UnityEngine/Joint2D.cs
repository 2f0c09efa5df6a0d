// Stand-in for the Unity engine: Joint2D, the base of 2D joints.
namespace UnityEngine
{
	/// <summary>Joint between this GameObject's Rigidbody2D and connectedBody (or a world point when that is null).</summary>
	public abstract class Joint2D : Behaviour
	{
		public Rigidbody2D connectedBody;
		/// <summary>Whether the two joined bodies still collide with each other.</summary>
		public bool enableCollision;

		/// <summary>The Rigidbody2D on this joint's GameObject.</summary>
		public Rigidbody2D attachedRigidbody { get { return GetComponent<Rigidbody2D>(); } }

		/// <summary>Applies the joint after the bodies moved in a physics step.</summary>
		internal abstract void Solve();
	}
}
