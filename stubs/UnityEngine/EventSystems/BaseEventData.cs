// Stand-in for the Unity engine: BaseEventData, the data passed with an event.

namespace UnityEngine.EventSystems {

	/// <summary>Data of an event sent by an EventSystem.</summary>
	public class BaseEventData {

		public BaseEventData(EventSystem eventSystem) {
		}
	}
}
