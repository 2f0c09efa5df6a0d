// Stand-in for the Unity engine: Texture, the base of images (a size only).
namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}
}
