// Stand-in for the Unity engine: Coroutine, a running routine started by StartCoroutine.
using System.Collections;

namespace UnityEngine
{
	/// <summary>A running coroutine; yield it from another coroutine to wait for its end.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;       // what the routine last yielded
		internal int waitFrame;     // Time.frameCount when it yielded
		internal double resumeAt;   // for WaitForSeconds: Time.time to resume at
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}
	}
}
