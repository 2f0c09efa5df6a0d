// Stand-in for the Unity engine: SpriteRenderer, draws a sprite (state only).
namespace UnityEngine
{
	public sealed class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
	}
}
