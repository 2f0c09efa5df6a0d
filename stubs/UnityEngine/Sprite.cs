// Stand-in for the Unity engine: Sprite, a part of a texture to draw (rectangle and pivot only).
namespace UnityEngine
{
	/// <summary>A rectangle of a texture with a pivot; Sprite.Create makes one, as in Unity.</summary>
	public sealed class Sprite : Object
	{
		private Sprite() { }

		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; } = 100f;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
		{
			return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit };
		}
	}
}
