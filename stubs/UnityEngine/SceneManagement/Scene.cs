// Stand-in for the Unity engine: Scene, a handle to the loaded scene.
namespace UnityEngine.SceneManagement
{
	/// <summary>The loaded scene: its name.</summary>
	public struct Scene
	{
		private readonly string _name;

		internal Scene(string name)
		{
			_name = name;
		}

		public string name { get { return _name; } }

		public static bool operator ==(Scene a, Scene b) { return a._name == b._name; }
		public static bool operator !=(Scene a, Scene b) { return a._name != b._name; }
		public override bool Equals(object other) { return other is Scene s && s == this; }
		public override int GetHashCode() { return _name == null ? 0 : _name.GetHashCode(); }
	}
}
