// Stand-in for the Unity engine: IPointerClickHandler, what a click on an object calls.

namespace UnityEngine.EventSystems {

	/// <summary>Handles a click (press and release on the same object).</summary>
	public interface IPointerClickHandler : IEventSystemHandler {
		void OnPointerClick(PointerEventData eventData);
	}
}
