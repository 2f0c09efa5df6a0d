// Stand-in for the Unity engine: UI RawImage, a texture shown in the UI (nothing is drawn).

namespace UnityEngine.UI {

	/// <summary>A UI texture; uvRect is the part of the texture shown.</summary>
	public class RawImage : Graphic {

		/// <summary>Shown part of the texture in 0..1 texture coordinates (the whole texture by default).</summary>
		public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
	}
}
