// Stand-in for the Unity engine: WaitForFixedUpdate, a coroutine pause until after the next physics step.
namespace UnityEngine
{
	/// <summary>Yielded from a coroutine: resumes after the next FixedUpdate and physics step.</summary>
	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}
}
