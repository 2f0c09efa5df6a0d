// Stand-in for the Unity engine: UI Graphic, the base of Image, Text and RawImage (nothing is drawn).

namespace UnityEngine.UI {

	/// <summary>A UI element with a colour, laid out by its RectTransform.</summary>
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : MonoBehaviour {

		/// <summary>Tint of the element (white by default).</summary>
		public virtual Color color { get; set; } = Color.white;

		public RectTransform rectTransform => transform as RectTransform;
	}
}
