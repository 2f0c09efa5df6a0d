// Stand-in for the Unity engine: UI Text, a label (nothing is drawn).

namespace UnityEngine.UI {

	/// <summary>A UI label.</summary>
	public class Text : Graphic {

		public virtual string text { get; set; } = "";
	}
}
