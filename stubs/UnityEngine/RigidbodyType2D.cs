// Stand-in for the Unity engine: RigidbodyType2D, the kind of a Rigidbody2D.
namespace UnityEngine
{
	/// <summary>Dynamic: moved by gravity, forces and contacts. Kinematic: moved only by its velocity. Static: never moves.</summary>
	public enum RigidbodyType2D
	{
		Dynamic = 0,
		Kinematic = 1,
		Static = 2,
	}
}
