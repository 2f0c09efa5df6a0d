// Stand-in for the Unity engine: Input, the touches, mouse and keys the Host sets.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Input as latched at the start of each frame from what the Host set. Down and Up are true
	/// only on the frame of the change. A touch is Began on its first frame, Moved or Stationary
	/// while held, Ended on the frame after its release, then gone.
	/// </summary>
	public static class Input
	{
		private sealed class Finger
		{
			public int id;
			public Vector2 position;
			public Vector2 latchedPosition;
			public bool began;
			public bool released;
		}

		// What the Host set since the last latch.
		private static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> s_pressed = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> s_released = new HashSet<KeyCode>();
		private static readonly List<Finger> s_fingers = new List<Finger>();
		private static Vector2 s_mouse;

		// What this frame sees.
		private static readonly HashSet<KeyCode> s_frameHeld = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> s_frameDown = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> s_frameUp = new HashSet<KeyCode>();
		private static Touch[] s_touches = new Touch[0];

		public static int touchCount { get { return s_touches.Length; } }
		public static Touch GetTouch(int index) { return s_touches[index]; }

		public static Vector3 mousePosition { get; private set; }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

		public static bool GetKey(KeyCode key) { return s_frameHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return s_frameDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return s_frameUp.Contains(key); }

		// ---- Host side ---------------------------------------------------------------------------

		internal static void HostKey(KeyCode key, bool down)
		{
			if (down && s_held.Add(key))
			{
				s_pressed.Add(key);
			}
			else if (!down && s_held.Remove(key))
			{
				s_released.Add(key);
			}
		}

		internal static void HostMouse(Vector2 position, bool down)
		{
			s_mouse = position;
			HostKey(KeyCode.Mouse0, down);
		}

		internal static void HostTouch(int fingerId, Vector2 position)
		{
			Finger f = s_fingers.Find(x => x.id == fingerId && !x.released);
			if (f == null)
			{
				s_fingers.Add(f = new Finger { id = fingerId, latchedPosition = position });
			}
			f.position = position;
		}

		internal static void HostRelease(int fingerId)
		{
			Finger f = s_fingers.Find(x => x.id == fingerId && !x.released);
			if (f != null)
			{
				f.released = true;
			}
		}

		/// <summary>Start of a frame: turns what the Host set into this frame's input.</summary>
		internal static void Latch()
		{
			s_frameDown.Clear();
			s_frameDown.UnionWith(s_pressed);
			s_frameUp.Clear();
			s_frameUp.UnionWith(s_released);
			s_frameHeld.Clear();
			s_frameHeld.UnionWith(s_held);
			s_frameHeld.UnionWith(s_pressed);
			s_pressed.Clear();
			s_released.Clear();
			mousePosition = s_mouse;

			var touches = new List<Touch>();
			var ended = new List<Finger>();
			foreach (Finger f in s_fingers)
			{
				TouchPhase phase;
				if (!f.began)
				{
					phase = TouchPhase.Began;
					f.began = true;
					f.latchedPosition = f.position;
				}
				else if (f.released)
				{
					phase = TouchPhase.Ended;
					ended.Add(f);
				}
				else
				{
					phase = f.position != f.latchedPosition ? TouchPhase.Moved : TouchPhase.Stationary;
				}
				Vector2 delta = f.position - f.latchedPosition;
				f.latchedPosition = f.position;
				touches.Add(new Touch
				{
					fingerId = f.id, position = f.position, rawPosition = f.position, deltaPosition = delta,
					deltaTime = Time.deltaTime, tapCount = 1, phase = phase
				});
			}
			foreach (Finger f in ended)
			{
				s_fingers.Remove(f);
			}
			s_touches = touches.ToArray();
		}

		internal static void Reset()
		{
			s_held.Clear();
			s_pressed.Clear();
			s_released.Clear();
			s_fingers.Clear();
			s_frameHeld.Clear();
			s_frameDown.Clear();
			s_frameUp.Clear();
			s_touches = new Touch[0];
			s_mouse = Vector2.zero;
			mousePosition = Vector3.zero;
		}
	}
}
