// Stand-in for the Unity engine: AnimationState, the playback of one clip in an Animation.
namespace UnityEngine
{
	/// <summary>Playback of one clip: time advancing by deltaTime * speed while enabled.</summary>
	public sealed class AnimationState
	{
		internal AnimationState(AnimationClip clip, string name)
		{
			this.clip = clip;
			this.name = name;
		}

		/// <summary>Raised by Play (from stopped) and Stop, so a running advance sees the change.</summary>
		internal int version;

		public AnimationClip clip { get; private set; }
		public string name { get; set; }
		public bool enabled { get; set; }
		public float speed { get; set; } = 1f;
		public float time { get; set; }
		public int layer { get; set; }
		public WrapMode wrapMode { get; set; }
		public float length { get { return clip != null ? clip.length : 0f; } }

		/// <summary>time / length; setting it sets time.</summary>
		public float normalizedTime
		{
			get { return length > 0f ? time / length : 0f; }
			set { time = value * length; }
		}

		/// <summary>The state's own wrap mode, else the clip's; Default counts as Once.</summary>
		internal WrapMode EffectiveWrap
		{
			get
			{
				WrapMode mode = wrapMode != WrapMode.Default ? wrapMode : clip != null ? clip.wrapMode : WrapMode.Once;
				return mode == WrapMode.Default ? WrapMode.Once : mode;
			}
		}
	}
}
