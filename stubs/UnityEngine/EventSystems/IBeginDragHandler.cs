// Stand-in for the Unity engine: IBeginDragHandler, what the start of a drag on an object calls.

namespace UnityEngine.EventSystems {

	/// <summary>Handles the start of a drag.</summary>
	public interface IBeginDragHandler : IEventSystemHandler {
		void OnBeginDrag(PointerEventData eventData);
	}
}
