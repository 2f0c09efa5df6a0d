// Stand-in for the Unity engine: MonoBehaviour, the base of game scripts.
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// Base of scripts. The engine calls Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate,
	/// OnDisable and OnDestroy by name on the most-derived class that declares them.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal override void EngineAwake() { Messages.Call(this, "Awake"); }
		internal override void EngineEnable() { Messages.Call(this, "OnEnable"); }
		internal override void EngineDisable() { Messages.Call(this, "OnDisable"); }
		internal override void EngineDestroy() { Messages.Call(this, "OnDestroy"); }

		/// <summary>Runs the routine at once up to its first yield, then each frame as its yields allow.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) { return Scheduler.Start(this, routine); }

		public void StopAllCoroutines() { Scheduler.StopAll(this); }

		/// <summary>Calls the named method (found by name, public or private) after time seconds.</summary>
		public void Invoke(string methodName, float time) { Scheduler.AddInvoke(this, methodName, time); }
	}
}
