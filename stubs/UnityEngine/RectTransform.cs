// Stand-in for the Unity engine: RectTransform, the Transform of UI objects (plain values, no layout).
namespace UnityEngine
{
	/// <summary>
	/// A Transform with a size. No layout engine: anchoredPosition is the local x and y, and rect is
	/// the sizeDelta around the pivot, as Unity gives when the anchors meet at one point.
	/// </summary>
	public sealed class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; }

		public Vector2 anchoredPosition
		{
			get { return new Vector2(localPositionField.x, localPositionField.y); }
			set { localPositionField = new Vector3(value.x, value.y, localPositionField.z); }
		}
	}
}
