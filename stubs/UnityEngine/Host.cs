// Stand-in for the Unity engine: Host, the host API that does what Unity's player, editor and scene files would.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Host API, not part of Unity: what Unity's player, editor and scene files would do. Used by
	/// example/ and tests/ only. Registers scenes and assets, runs frames and sets the input.
	/// </summary>
	public static class Host
	{
		public const float FrameRate = 60f;

		private static readonly Dictionary<string, Action> s_scenes = new Dictionary<string, Action>();
		private static readonly Dictionary<string, Object> s_resources = new Dictionary<string, Object>();
		private static string s_pendingScene;
		private static double s_fixedAccumulator;

		// ---- Scenes and assets -------------------------------------------------------------------

		/// <summary>Registers a scene; build makes its objects.</summary>
		public static void RegisterScene(string name, Action build)
		{
			s_scenes[name] = build;
		}

		/// <summary>
		/// Loads a scene at once: the current scene's objects (not DontDestroyOnLoad) get OnDisable and
		/// OnDestroy and are gone, then the build runs without messages, then OnValidate on each active built
		/// component, then Awake and OnEnable (active ones, in creation order).
		/// </summary>
		public static void LoadScene(string name)
		{
			if (!s_scenes.TryGetValue(name, out Action build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been registered");
				return;
			}
			Engine.UnloadScene();
			SceneManager.active = new Scene(name);
			Build(Engine.BatchKind.Scene, build);
		}

		/// <summary>Called by SceneManager.LoadScene: the load happens at the end of the frame.</summary>
		internal static void RequestLoad(string name) { s_pendingScene = name; }

		/// <summary>
		/// Makes an asset GameObject (a prefab): not in any scene, never gets messages or updates,
		/// survives scene loads, not found by Find*. OnValidate runs on it after build.
		/// </summary>
		public static GameObject Prefab(string name, Action<GameObject> build = null)
		{
			GameObject go = null;
			Build(Engine.BatchKind.Prefab, () =>
			{
				go = new GameObject(name);
				build?.Invoke(go);
			});
			return go;
		}

		private static void Build(Engine.BatchKind kind, Action build)
		{
			Engine.BeginBatch(kind);
			try
			{
				build();
			}
			finally
			{
				Engine.EndBatch();
			}
		}

		/// <summary>Registers an asset served by Resources.Load and Resources.LoadAsync.</summary>
		public static void RegisterResource(string path, Object asset) { s_resources[path] = asset; }

		internal static Object Resource(string path)
		{
			return s_resources.TryGetValue(path, out Object asset) ? asset : null;
		}

		// ---- Fields ------------------------------------------------------------------------------

		/// <summary>Sets a field (or property) by name, private ones and base classes' too.</summary>
		public static void Set(object target, string field, object value)
		{
			Type type;
			MemberInfo member = Member(target, field, out type);
			if (value != null && !type.IsInstanceOfType(value) && value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
			{
				value = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
			}
			if (member is FieldInfo f) f.SetValue(target, value); else ((PropertyInfo)member).SetValue(target, value);
		}

		public static T Get<T>(object target, string field)
		{
			MemberInfo member = Member(target, field, out _);
			return (T)(member is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)member).GetValue(target));
		}

		private static MemberInfo Member(object target, string name, out Type type)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, flags);
				if (f != null)
				{
					type = f.FieldType;
					return f;
				}
				PropertyInfo p = t.GetProperty(name, flags);
				if (p != null)
				{
					type = p.PropertyType;
					return p;
				}
			}
			throw new ArgumentException("No field '" + name + "' in " + target.GetType().Name);
		}

		// ---- Frames ------------------------------------------------------------------------------

		/// <summary>
		/// Runs one frame: input latched, Start of new scripts, fixed steps of Time.fixedDeltaTime
		/// (FixedUpdate, Physics2D.Simulate, WaitForFixedUpdate), Update, coroutines and Invokes,
		/// animations (events), LateUpdate, pending destroys, pending scene load.
		/// </summary>
		public static void Frame()
		{
			Time.BeginFrame(1f / FrameRate);
			Input.Latch();
			Engine.RunStarts();
			s_fixedAccumulator += Time.deltaTime;
			while (s_fixedAccumulator >= Time.fixedDeltaTime - 1e-6)
			{
				s_fixedAccumulator -= Time.fixedDeltaTime;
				Time.BeginFixedStep();
				Engine.CallAll("FixedUpdate");
				try
				{
					Physics2D.Simulate(Time.fixedDeltaTime);
				}
				catch (Exception e)
				{
					Messages.Report(e);
				}
				Scheduler.RunFixed();
				Time.EndFixedStep();
			}
			Engine.RunStarts();
			Engine.CallAll("Update");
			Scheduler.RunFrame();
			foreach (Component c in Engine.components.ToArray())
			{
				if (c is Animation a && a.enableSent && !a.destroyed)
				{
					a.Advance(Time.deltaTime);
				}
			}
			Engine.CallAll("LateUpdate");
			Engine.RunDestroys();
			if (s_pendingScene != null)
			{
				string name = s_pendingScene;
				s_pendingScene = null;
				LoadScene(name);
			}
		}

		/// <summary>Runs Mathf.RoundToInt(seconds * FrameRate) frames.</summary>
		public static void Run(float seconds)
		{
			int frames = Mathf.RoundToInt(seconds * FrameRate);
			for (int i = 0; i < frames; i++)
			{
				Frame();
			}
		}

		/// <summary>
		/// Back to the start: all objects gone (no messages); scenes, resources, prefs and input
		/// cleared; Time back to 0; Random seeded with 0.
		/// </summary>
		public static void Reset()
		{
			Engine.Clear();
			Scheduler.Clear();
			s_scenes.Clear();
			s_resources.Clear();
			s_pendingScene = null;
			s_fixedAccumulator = 0;
			SceneManager.active = new Scene(null);
			PlayerPrefs.DeleteAll();
			Input.Reset();
			Time.Reset();
			Random.InitState(0);
			QualitySettings.Reset();
			AudioListener.volume = 1f;
			AudioListener.pause = false;
		}

		// ---- Input -------------------------------------------------------------------------------

		/// <summary>Puts a finger down, or moves it (screen pixels).</summary>
		public static void Touch(int fingerId, Vector2 screenPos) { Input.HostTouch(fingerId, screenPos); }

		/// <summary>Lifts a finger: its touch is Ended next frame, then gone.</summary>
		public static void Release(int fingerId) { Input.HostRelease(fingerId); }

		public static void Key(KeyCode key, bool down) { Input.HostKey(key, down); }

		/// <summary>Moves the mouse and sets its left button.</summary>
		public static void Mouse(Vector2 screenPos, bool down) { Input.HostMouse(screenPos, down); }

		/// <summary>A click as the EventSystem sends it to the target's IPointerClickHandlers.</summary>
		public static void Click(GameObject target)
		{
			ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
		}
	}
}
