// Stand-in for the Unity engine: AnimationClip, a named length of animation with events (no curves).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A clip: name, length, wrap mode and events. It animates nothing; its events are what runs.</summary>
	public sealed class AnimationClip : Object
	{
		private readonly List<AnimationEvent> _events = new List<AnimationEvent>();
		private float _length = 1f;

		/// <summary>Length in seconds. Host API: Unity's is read-only (set from the curves); here the host sets it.</summary>
		public float length
		{
			get { return _length; }
			set { _length = value; }
		}

		public WrapMode wrapMode { get; set; } = WrapMode.Once;

		/// <summary>Adds an event, kept in time order.</summary>
		public void AddEvent(AnimationEvent evt)
		{
			int i = _events.FindLastIndex(e => e.time <= evt.time);
			_events.Insert(i + 1, evt);
		}

		internal List<AnimationEvent> eventList { get { return _events; } }
	}
}
