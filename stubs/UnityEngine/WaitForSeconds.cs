// Stand-in for the Unity engine: WaitForSeconds, a coroutine pause in scaled game time.
namespace UnityEngine
{
	/// <summary>Yielded from a coroutine: resumes once Time.time has advanced by seconds.</summary>
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
