// Stand-in for the Unity engine: SceneManager, loading the scenes the Host registered.
namespace UnityEngine.SceneManagement
{
	/// <summary>Scene loading: LoadScene replaces the current scene at the end of the frame.</summary>
	public static class SceneManager
	{
		internal static Scene active = new Scene(null);

		public static Scene GetActiveScene() { return active; }

		public static void LoadScene(string sceneName) { Host.RequestLoad(sceneName); }
	}
}
