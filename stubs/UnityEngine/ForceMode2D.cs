// Stand-in for the Unity engine: ForceMode2D, how Rigidbody2D.AddForce applies a force.
namespace UnityEngine
{
	/// <summary>Force: spread over the next physics step (mass x acceleration). Impulse: changes velocity at once.</summary>
	public enum ForceMode2D
	{
		Force = 0,
		Impulse = 1,
	}
}
