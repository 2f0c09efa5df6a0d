// Stand-in for the Unity engine: UI ScrollRect, a scrolled view (no layout, no dragging of its own).

namespace UnityEngine.UI {

	/// <summary>A scroll view. Without a layout engine the scroll positions are stored as set.</summary>
	[RequireComponent(typeof(RectTransform))]
	public class ScrollRect : MonoBehaviour {

		/// <summary>The scrolled content.</summary>
		public RectTransform content { get; set; }

		/// <summary>Vertical scroll position: 0 bottom, 1 top.</summary>
		public float verticalNormalizedPosition { get; set; }
	}
}
