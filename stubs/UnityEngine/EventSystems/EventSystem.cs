// Stand-in for the Unity engine: EventSystem, only as the owner of event data (no input processing).

namespace UnityEngine.EventSystems {

	/// <summary>The scene's event system. Clicks are sent by the host through ExecuteEvents instead.</summary>
	public class EventSystem : MonoBehaviour {

		/// <summary>The last enabled EventSystem, or null.</summary>
		public static EventSystem current { get; set; }

		private void OnEnable() {
			current = this;
		}

		private void OnDisable() {
			if (current == this) {
				current = null;
			}
		}
	}
}
