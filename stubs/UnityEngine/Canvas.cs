// Stand-in for the Unity engine: Canvas, the root of UI objects (no rendering, no layout).

namespace UnityEngine {

	/// <summary>Root of a UI hierarchy. Sizes are what the scene sets, so there is nothing to rebuild.</summary>
	[RequireComponent(typeof(RectTransform))]
	public class Canvas : Behaviour {

		/// <summary>Brings every canvas's layout up to date: a no-op here, as there is no layout engine.</summary>
		public static void ForceUpdateCanvases() {
		}
	}
}
