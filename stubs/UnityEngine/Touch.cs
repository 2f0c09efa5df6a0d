// Stand-in for the Unity engine: Touch, one finger on the screen this frame.
namespace UnityEngine
{
	/// <summary>A finger this frame: id, position and movement in screen pixels, phase.</summary>
	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 rawPosition { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}
}
