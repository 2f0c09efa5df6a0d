// Stand-in for the Unity engine: UI Image, a sprite shown in the UI (nothing is drawn).

namespace UnityEngine.UI {

	/// <summary>A UI sprite with a fill amount.</summary>
	public class Image : Graphic {

		private float _fillAmount = 1;

		public Sprite sprite { get; set; }

		/// <summary>How much of a filled image shows, clamped to 0..1.</summary>
		public float fillAmount {
			get { return _fillAmount; }
			set { _fillAmount = Mathf.Clamp01(value); }
		}

		/// <summary>Sizes the image to its sprite. There are no sprite pixels here, so the size is kept.</summary>
		public void SetNativeSize() {
		}
	}
}
