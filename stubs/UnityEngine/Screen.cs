// Stand-in for the Unity engine: Screen, the display size.
namespace UnityEngine
{
	/// <summary>A fixed 1280 x 720 pixel screen at 160 dpi.</summary>
	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static float dpi { get { return 160f; } }
	}
}
