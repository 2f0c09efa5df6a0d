// Stand-in for the Unity engine: SceneManager, loading the scenes the Host registered.
namespace UnityEngine.SceneManagement
{
	/// <summary>Scene loading: LoadScene replaces the current scene at the end of the frame.</summary>
	public static class SceneManager
	{
		internal static Scene active = new Scene(null, -1);

		public static int sceneCount { get { return active.IsValid() ? 1 : 0; } }

		public static Scene GetActiveScene() { return active; }

		public static void LoadScene(string sceneName) { Host.RequestLoad(sceneName); }

		public static void LoadScene(int sceneBuildIndex)
		{
			string name = Host.SceneName(sceneBuildIndex);
			if (name == null)
			{
				Debug.LogError("Cannot load scene: invalid scene build index " + sceneBuildIndex);
				return;
			}
			Host.RequestLoad(name);
		}
	}
}
