// Stand-in for the Unity engine: Application, facts about the running player.
namespace UnityEngine
{
	/// <summary>The running player: version from the project settings' bundleVersion.</summary>
	public static class Application
	{
		public static string version { get { return ProjectSettings.Get("bundleVersion") ?? ""; } }
		public static string productName { get { return ProjectSettings.Get("productName") ?? ""; } }
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static bool isMobilePlatform { get { return false; } }
		public static int targetFrameRate { get; set; } = -1;
		public static bool runInBackground { get; set; }
		public static string persistentDataPath { get { return System.IO.Path.GetTempPath(); } }

		/// <summary>Nothing to quit: the host decides when the program ends.</summary>
		public static void Quit() { }
	}
}
