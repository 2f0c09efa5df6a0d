// Stand-in for the Unity engine: ParticleSystem, a particle effect (play state only; no particles).
namespace UnityEngine
{
	/// <summary>
	/// A particle effect without particles: Play/Stop and isPlaying (a non-looping system stops
	/// after its duration), and the main module's settings. playOnAwake plays on enable.
	/// </summary>
	public sealed class ParticleSystem : Component
	{
		private bool _playing;
		private double _startTime;
		private MinMaxGradient _startColor = new MinMaxGradient(Color.white);
		private float _duration = 5f;
		private bool _loop = true;
		private bool _playOnAwake = true;

		public bool isPlaying
		{
			get
			{
				if (_playing && !_loop && Time.timeExact - _startTime >= _duration)
				{
					_playing = false;
				}
				return _playing;
			}
		}

		public MainModule main { get { return new MainModule(this); } }

		public void Play() { Play(true); }

		public void Play(bool withChildren)
		{
			foreach (ParticleSystem ps in Systems(withChildren))
			{
				if (!ps._playing)
				{
					ps._startTime = Time.timeExact;
				}
				ps._playing = true;
			}
		}

		public void Stop() { Stop(true); }

		public void Stop(bool withChildren)
		{
			foreach (ParticleSystem ps in Systems(withChildren))
			{
				ps._playing = false;
			}
		}

		private ParticleSystem[] Systems(bool withChildren)
		{
			return withChildren && go != null ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
		}

		internal override void EngineEnable()
		{
			if (_playOnAwake)
			{
				Play(false);
			}
		}

		internal override void OnCloned()
		{
			base.OnCloned();
			_playing = false;
		}

		/// <summary>The main settings; a struct whose setters write through to the system, as in Unity.</summary>
		public struct MainModule
		{
			private readonly ParticleSystem _system;

			internal MainModule(ParticleSystem system) { _system = system; }

			public MinMaxGradient startColor
			{
				get { return _system._startColor; }
				set { _system._startColor = value; }
			}

			public float duration
			{
				get { return _system._duration; }
				set { _system._duration = value; }
			}

			public bool loop
			{
				get { return _system._loop; }
				set { _system._loop = value; }
			}

			public bool playOnAwake
			{
				get { return _system._playOnAwake; }
				set { _system._playOnAwake = value; }
			}
		}

		/// <summary>A colour setting (only the constant colour form here).</summary>
		public struct MinMaxGradient
		{
			public Color color { get; set; }
			public Color colorMin { get; set; }
			public Color colorMax { get; set; }

			public MinMaxGradient(Color color) : this()
			{
				this.color = color;
				colorMin = colorMax = color;
			}

			public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
		}
	}
}
