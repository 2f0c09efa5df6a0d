// Stand-in for the Unity engine: Texture2D, an image (no pixels).
namespace UnityEngine
{
	public class Texture2D : Texture
	{
	}
}
