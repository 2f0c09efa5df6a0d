// Stand-in for the Unity engine: PointerEventData, the data of a pointer (touch or mouse) event.

namespace UnityEngine.EventSystems {

	/// <summary>Data of a click or drag: where the pointer is and which one it is.</summary>
	public class PointerEventData : BaseEventData {

		public PointerEventData(EventSystem eventSystem) : base(eventSystem) {
		}

		/// <summary>Host API: an event from the current EventSystem (which may be none).</summary>
		public PointerEventData() : this(EventSystem.current) {
		}
	}
}
