// Stand-in for the Unity engine: AudioSource, a sound player (state only; no output).
namespace UnityEngine
{
	/// <summary>
	/// Plays its clip silently: isPlaying is true from Play until the clip's length has passed
	/// (for ever when looping) or Stop. playOnAwake plays on enable.
	/// </summary>
	public sealed class AudioSource : Behaviour
	{
		private bool _playing;
		private double _startTime;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;

		public bool isPlaying
		{
			get
			{
				if (_playing && !loop && (clip == null || Time.timeExact - _startTime >= clip.length / Mathf.Abs(pitch == 0f ? 1f : pitch)))
				{
					_playing = false;
				}
				return _playing;
			}
		}

		public void Play()
		{
			if (clip == null)
			{
				return;
			}
			_playing = true;
			_startTime = Time.timeExact;
		}

		public void Stop()
		{
			_playing = false;
		}

		internal override void EngineEnable()
		{
			if (playOnAwake)
			{
				Play();
			}
		}

		internal override void EngineDisable() { Stop(); }

		internal override void OnCloned()
		{
			base.OnCloned();
			_playing = false;
		}
	}
}
