// Stand-in for the Unity engine: UI Button, which calls its onClick listeners when clicked.

using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI {

	/// <summary>A clickable button. Scene builders add the onClick listeners a scene file would hold.</summary>
	public class Button : MonoBehaviour, IPointerClickHandler {

		/// <summary>The event a click raises.</summary>
		[System.Serializable]
		public class ButtonClickedEvent : UnityEvent {
		}

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		/// <summary>A button that is not interactable ignores clicks.</summary>
		public bool interactable { get; set; } = true;

		/// <summary>Invokes onClick, if the button is active, enabled and interactable.</summary>
		public virtual void OnPointerClick(PointerEventData eventData) {
			if (isActiveAndEnabled && interactable) {
				onClick.Invoke();
			}
		}
	}
}
