// Stand-in for the Unity engine: Application, facts about the running player.
namespace UnityEngine
{
	/// <summary>The running player: version from the project settings' bundleVersion.</summary>
	public static class Application
	{
		public static string version { get { return ProjectSettings.Get("bundleVersion") ?? ""; } }
	}
}
