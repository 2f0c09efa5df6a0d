// Stand-in for the Unity engine: Texture, the base of images.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
