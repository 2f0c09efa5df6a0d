// Stand-in for the Unity engine: YieldInstruction, the base of what coroutines may yield.
namespace UnityEngine
{
	/// <summary>Base of the engine's yield values (WaitForSeconds, WaitForFixedUpdate, Coroutine).</summary>
	public class YieldInstruction
	{
	}
}
