// Stand-in for the Unity engine: Shader, named only (nothing is drawn).
namespace UnityEngine
{
	/// <summary>A shader by name; Find gives one for any name.</summary>
	public sealed class Shader : Object
	{
		private Shader() { }

		public static Shader Find(string name) { return new Shader { name = name }; }
	}
}
