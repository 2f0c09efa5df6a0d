// Stand-in for the Unity engine: UnityEvent, a list of listeners called by Invoke (e.g. Button.onClick).

using System.Collections.Generic;

namespace UnityEngine.Events {

	/// <summary>
	/// A parameterless event. Listeners a scene file would hold are added by the scene builders with AddListener.
	/// </summary>
	[System.Serializable]
	public class UnityEvent {

		private readonly List<UnityAction> _listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) {
			_listeners.Add(call);
		}

		/// <summary>Calls the listeners in the order they were added; changes made meanwhile apply to the next Invoke.</summary>
		public void Invoke() {
			foreach (UnityAction call in _listeners.ToArray()) {
				call();
			}
		}
	}
}
