// Stand-in for the Unity engine: AudioListener, the ears of the scene (global volume and pause).
namespace UnityEngine
{
	/// <summary>Global volume and pause; nothing is heard.</summary>
	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}
}
