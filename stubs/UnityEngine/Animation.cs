// Stand-in for the Unity engine: Animation, the legacy animation component (clip time and events; no curves).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Plays clips added with AddClip. Each frame a playing state's time advances by deltaTime *
	/// speed and the clip's events passed are sent by name to the GameObject. A Once clip stops at
	/// its end (events at time &lt;= length fire), a Loop clip wraps (its events fire each loop).
	/// The default clip plays on enable when playAutomatically is set.
	/// </summary>
	public sealed class Animation : Behaviour, IEnumerable
	{
		private AnimationClip _clip;
		private List<AnimationState> _states = new List<AnimationState>();

		public bool playAutomatically { get; set; } = true;

		/// <summary>The default clip; setting it also adds it (under its name) if missing.</summary>
		public AnimationClip clip
		{
			get { return _clip; }
			set
			{
				_clip = value;
				if (value != null && _states.Find(s => s.clip == value) == null)
				{
					AddClip(value, value.name);
				}
			}
		}

		public AnimationState this[string name] { get { return _states.Find(s => s.name == name); } }

		public bool isPlaying { get { return _states.Exists(s => s.enabled); } }

		public bool IsPlaying(string name)
		{
			AnimationState state = this[name];
			return state != null && state.enabled;
		}

		public int GetClipCount() { return _states.Count; }

		/// <summary>Adds a state playing clip under newName (replacing a state of that name).</summary>
		public void AddClip(AnimationClip clip, string newName)
		{
			int index = _states.FindIndex(s => s.name == newName);
			var state = new AnimationState(clip, newName);
			if (index >= 0) _states[index] = state; else _states.Add(state);
		}

		// ---- Playing -----------------------------------------------------------------------------

		/// <summary>Plays the default clip.</summary>
		public bool Play(PlayMode mode = PlayMode.StopSameLayer)
		{
			AnimationState state = _clip == null ? null : _states.Find(s => s.clip == _clip);
			return state != null && Play(state, mode);
		}

		/// <summary>
		/// Plays the named state and stops the others. As in Unity, a state that is already playing
		/// goes on without rewinding; a stopped one starts from its time (0 unless set by hand).
		/// </summary>
		public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
		{
			AnimationState state = this[animation];
			if (state == null)
			{
				Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
				return false;
			}
			return Play(state, mode);
		}

		private bool Play(AnimationState state, PlayMode mode)
		{
			foreach (AnimationState other in _states)
			{
				if (other != state && (mode == PlayMode.StopAll || other.layer == state.layer))
				{
					Stop(other);
				}
			}
			if (!state.enabled)
			{
				state.enabled = true;
				state.version++;
			}
			return true;
		}

		/// <summary>Stops every state and rewinds it.</summary>
		public void Stop()
		{
			foreach (AnimationState state in _states)
			{
				Stop(state);
			}
		}

		private static void Stop(AnimationState state)
		{
			if (state.enabled || state.time != 0f)
			{
				state.version++;
			}
			state.enabled = false;
			state.time = 0f;
		}

		/// <summary>The states in the order their clips were added.</summary>
		public IEnumerator GetEnumerator() { return _states.ToArray().GetEnumerator(); }

		// ---- Engine ------------------------------------------------------------------------------

		internal override void EngineEnable()
		{
			if (playAutomatically && _clip != null)
			{
				Play();
			}
		}

		internal override void EngineDisable() { Stop(); }

		internal override void OnCloned()
		{
			base.OnCloned();
			_states = _states.ConvertAll(s => new AnimationState(s.clip, s.name) { wrapMode = s.wrapMode, layer = s.layer });
		}

		/// <summary>Advances every playing state by dt * speed, sending the events it passes.</summary>
		internal void Advance(float dt)
		{
			foreach (AnimationState state in _states.ToArray())
			{
				if (!state.enabled || destroyed)
				{
					continue;
				}
				float step = dt * state.speed;
				if (step < 0f)
				{
					state.time = Mathf.Max(0f, state.time + step);
					continue;
				}
				if (step == 0f)
				{
					continue;
				}
				float from = state.time;
				float to = from + step;
				float length = state.length;
				WrapMode wrap = state.EffectiveWrap;
				if (wrap == WrapMode.Loop || wrap == WrapMode.PingPong)
				{
					if (length <= 0f)
					{
						continue;
					}
					while (true)
					{
						state.time = to < length ? to : 0f;
						if (!Fire(state, from, Mathf.Min(to, length), to >= length) || to < length)
						{
							break;
						}
						to -= length;
						from = 0f;
						state.time = to;
						if (to <= 0f)
						{
							break;
						}
					}
				}
				else if (to < length)
				{
					state.time = to;
					Fire(state, from, to, false);
				}
				else if (from < length || length <= 0f)
				{
					state.time = length;
					int version = state.version;
					if (Fire(state, from, length, true) && wrap != WrapMode.ClampForever && state.version == version)
					{
						state.enabled = false;
						state.time = 0f;
					}
				}
				else if (wrap != WrapMode.ClampForever)
				{
					Stop(state);
				}
			}
		}

		/// <summary>Sends the events from from (included) to to; false once the state was changed by one.</summary>
		private bool Fire(AnimationState state, float from, float to, bool includeEnd)
		{
			if (state.clip == null)
			{
				return true;
			}
			int version = state.version;
			foreach (AnimationEvent e in state.clip.eventList.ToArray())
			{
				if (e.time >= from && (e.time < to || (includeEnd && e.time <= to)))
				{
					e.animationState = state;
					Messages.Send(go, e.functionName, e);
					if (destroyed || !enableSent || !state.enabled || state.version != version)
					{
						return false;
					}
				}
			}
			return true;
		}
	}
}
