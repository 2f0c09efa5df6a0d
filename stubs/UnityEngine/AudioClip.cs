// Stand-in for the Unity engine: AudioClip, a sound asset (a name and a length; no samples).
namespace UnityEngine
{
	/// <summary>A sound: name and length only. Make one with AudioClip.Create, as in Unity.</summary>
	public sealed class AudioClip : Object
	{
		public int samples { get; private set; }
		public int channels { get; private set; } = 1;
		public int frequency { get; private set; } = 44100;
		public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }

		private AudioClip() { }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
		}
	}
}
