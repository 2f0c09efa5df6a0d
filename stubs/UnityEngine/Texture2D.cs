// Stand-in for the Unity engine: Texture2D, an image (a size only; no pixels).
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
