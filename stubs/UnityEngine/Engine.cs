// Stand-in for the Unity engine: Engine, the object registry and life cycle behind the Host (internal).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Scene objects in creation order, build and clone batches (no messages until the batch ends),
	/// Awake/OnEnable/Start/OnDisable/OnDestroy, activation down the hierarchy and pending destroys.
	/// </summary>
	internal static class Engine
	{
		internal enum BatchKind { Scene, Prefab, Clone }

		private sealed class Batch
		{
			public BatchKind kind;
			public readonly List<Component> components = new List<Component>();
		}

		private static readonly List<Batch> s_batches = new List<Batch>();
		private static readonly List<MonoBehaviour> s_startQueue = new List<MonoBehaviour>();
		private static readonly List<(Object obj, double time)> s_destroys = new List<(Object, double)>();

		/// <summary>Scene GameObjects (not assets) in creation order.</summary>
		internal static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>Components of scene GameObjects in creation order.</summary>
		internal static readonly List<Component> components = new List<Component>();

		/// <summary>True while a Prefab build (not a scene build) is the innermost build.</summary>
		internal static bool CreatingAssets
		{
			get
			{
				for (int i = s_batches.Count - 1; i >= 0; i--)
				{
					if (s_batches[i].kind != BatchKind.Clone)
					{
						return s_batches[i].kind == BatchKind.Prefab;
					}
				}
				return false;
			}
		}

		// ---- Batches -----------------------------------------------------------------------------

		internal static void BeginBatch(BatchKind kind) { s_batches.Add(new Batch { kind = kind }); }

		/// <summary>
		/// Ends the innermost batch: a clone batch inside another batch joins it; a prefab build gets
		/// OnValidate; a scene build gets OnValidate on what it leaves active (a hidden object keeps the
		/// fields its builder set, as saved while it was shown), then Awake/OnEnable; a clone gets Awake/OnEnable.
		/// </summary>
		internal static void EndBatch()
		{
			Batch b = s_batches[s_batches.Count - 1];
			s_batches.RemoveAt(s_batches.Count - 1);
			if (b.kind == BatchKind.Clone && s_batches.Count > 0)
			{
				s_batches[s_batches.Count - 1].components.AddRange(b.components);
				return;
			}
			foreach (Component c in b.components)
			{
				c.pending = false;
			}
			if (b.kind != BatchKind.Clone)
			{
				foreach (Component c in b.components)
				{
					if (c is MonoBehaviour && !c.destroyed && (b.kind == BatchKind.Prefab || c.go.activeInHierarchy))
					{
						Messages.Call(c, "OnValidate");
					}
				}
			}
			if (b.kind != BatchKind.Prefab)
			{
				foreach (Component c in b.components)
				{
					Awaken(c);
				}
			}
		}

		// ---- Registry ----------------------------------------------------------------------------

		internal static void Register(GameObject go)
		{
			if (!go.isAsset)
			{
				objects.Add(go);
			}
		}

		/// <summary>Registers a new component: held back in the current batch, else woken at once.</summary>
		internal static void Register(Component c)
		{
			if (!c.go.isAsset)
			{
				components.Add(c);
			}
			if (s_batches.Count > 0)
			{
				c.pending = true;
				s_batches[s_batches.Count - 1].components.Add(c);
			}
			else
			{
				Awaken(c);
			}
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
			{
				Debug.LogError("AddComponent: " + type + " is not a component type that can be added");
				return null;
			}
			if (type == typeof(Transform))
			{
				return go.transform;
			}
			if (type == typeof(RectTransform))
			{
				return go.transform as RectTransform ?? ReplaceTransform(go);
			}
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (go.GetComponent(require.m_Type0) == null)
				{
					AddComponent(go, require.m_Type0);
				}
			}
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = go;
			go.components.Add(c);
			Register(c);
			return c;
		}

		/// <summary>Adding a RectTransform replaces the Transform, keeping its place and values.</summary>
		private static RectTransform ReplaceTransform(GameObject go)
		{
			Transform old = go.transform;
			var rt = new RectTransform();
			rt.go = go;
			rt.TakeOver(old);
			go.components[0] = rt;
			old.destroyed = true;
			int index = components.IndexOf(old);
			if (index >= 0)
			{
				components[index] = rt;
			}
			return rt;
		}

		/// <summary>Scene objects of a type: GameObjects, or components (by class or interface).</summary>
		internal static IEnumerable<Object> SceneObjects(Type type, bool includeInactive)
		{
			if (type.IsAssignableFrom(typeof(GameObject)))
			{
				foreach (GameObject go in objects.ToArray())
				{
					if (!go.destroyed && (includeInactive || go.activeInHierarchy))
					{
						yield return go;
					}
				}
			}
			if (typeof(Component).IsAssignableFrom(type) || type.IsInterface)
			{
				foreach (Component c in components.ToArray())
				{
					if (type.IsInstanceOfType(c) && !c.destroyed && (includeInactive || c.go.activeInHierarchy))
					{
						yield return c;
					}
				}
			}
		}

		internal static IEnumerable<GameObject> ActiveSceneObjects()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && go.activeInHierarchy)
				{
					yield return go;
				}
			}
		}

		// ---- Life cycle --------------------------------------------------------------------------

		/// <summary>Awake (once) and OnEnable for a component of an active scene object; queues Start.</summary>
		internal static void Awaken(Component c)
		{
			if (c.pending || c.destroyed || c.go.isAsset || !c.go.activeInHierarchy)
			{
				return;
			}
			if (!c.awoken)
			{
				c.awoken = true;
				c.EngineAwake();
				if (c.destroyed || !c.go.activeInHierarchy)
				{
					return;
				}
			}
			if (c.IsEnabled && !c.enableSent)
			{
				c.enableSent = true;
				if (c is MonoBehaviour mb && !mb.started)
				{
					s_startQueue.Add(mb);
				}
				c.EngineEnable();
			}
		}

		/// <summary>OnDisable if OnEnable was sent; deactivation also stops coroutines and invokes.</summary>
		private static void Disable(Component c, bool deactivating)
		{
			if (c.enableSent)
			{
				c.enableSent = false;
				c.EngineDisable();
			}
			if (deactivating && c is MonoBehaviour mb)
			{
				Scheduler.StopAll(mb);
				Scheduler.CancelInvoke(mb, null);
			}
		}

		internal static void SetEnabled(Behaviour b, bool value)
		{
			if (b.enabledField == value)
			{
				return;
			}
			b.enabledField = value;
			if (b.go == null)
			{
				return;
			}
			if (value)
			{
				Awaken(b);
			}
			else
			{
				Disable(b, false);
			}
		}

		internal static void SetActive(GameObject go, bool value)
		{
			if (go.activeSelfField == value)
			{
				return;
			}
			bool before = go.activeInHierarchy;
			go.activeSelfField = value;
			if (before != go.activeInHierarchy)
			{
				Propagate(go, !before);
			}
		}

		/// <summary>Called after a parent change that may have changed activeInHierarchy.</summary>
		internal static void ParentChanged(GameObject go, bool wasActive)
		{
			if (wasActive != go.activeInHierarchy)
			{
				Propagate(go, !wasActive);
			}
		}

		private static void Propagate(GameObject go, bool active)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (go.activeInHierarchy != active)
				{
					return;
				}
				if (active) Awaken(c); else Disable(c, true);
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.go.activeSelfField && child.go.activeInHierarchy == active)
				{
					Propagate(child.go, active);
				}
			}
		}

		/// <summary>Start for every component enabled since the last call, before its first Update.</summary>
		internal static void RunStarts()
		{
			while (s_startQueue.Count > 0)
			{
				MonoBehaviour[] queue = s_startQueue.ToArray();
				s_startQueue.Clear();
				foreach (MonoBehaviour mb in queue)
				{
					if (!mb.started && mb.enableSent && !mb.destroyed)
					{
						mb.started = true;
						Messages.Call(mb, "Start");
					}
				}
			}
		}

		/// <summary>Calls a per-frame message on every started, enabled script of an active object.</summary>
		internal static void CallAll(string method)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour mb && mb.started && mb.enableSent && !mb.destroyed)
				{
					Messages.Call(mb, method);
				}
			}
		}

		// ---- Destroy -----------------------------------------------------------------------------

		internal static void DestroyLater(Object obj, float t) { s_destroys.Add((obj, Time.timeExact + t)); }

		/// <summary>Destroys everything whose time has come (end of frame), including what that destroys.</summary>
		internal static void RunDestroys()
		{
			while (true)
			{
				var due = s_destroys.FindAll(d => d.time <= Time.timeExact + 1e-6);
				if (due.Count == 0)
				{
					return;
				}
				s_destroys.RemoveAll(d => d.time <= Time.timeExact + 1e-6);
				foreach (var d in due)
				{
					DestroyNow(d.obj);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (!Object.Alive(obj))
			{
				return;
			}
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy)
				{
					DisableTree(go);
				}
				DestroyTree(go);
				Transform t = go.transform;
				t.parentField?.children.Remove(t);
			}
			else if (obj is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			}
			else if (obj is Component c)
			{
				Disable(c, true);
				DestroyComponent(c);
				c.go.components.Remove(c);
			}
			else
			{
				if (obj is ScriptableObject)
				{
					Messages.Call(obj, "OnDisable");
					Messages.Call(obj, "OnDestroy");
				}
				obj.destroyed = true;
			}
		}

		private static void DisableTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				Disable(c, true);
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				DisableTree(child.go);
			}
		}

		private static void DestroyTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				DestroyComponent(c);
			}
			go.destroyed = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children.ToArray())
			{
				DestroyTree(child.go);
			}
		}

		private static void DestroyComponent(Component c)
		{
			if (c.destroyed)
			{
				return;
			}
			if (c.awoken)
			{
				c.EngineDestroy();
			}
			c.destroyed = true;
			components.Remove(c);
			if (c is MonoBehaviour mb)
			{
				Scheduler.StopAll(mb);
				Scheduler.CancelInvoke(mb, null);
			}
		}

		// ---- Scenes ------------------------------------------------------------------------------

		/// <summary>Destroys every scene object not kept by DontDestroyOnLoad (OnDisable, OnDestroy).</summary>
		internal static void UnloadScene()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && go.transform.parentField == null && !go.dontDestroyOnLoad)
				{
					DestroyNow(go);
				}
			}
		}

		/// <summary>Forgets every object without sending messages.</summary>
		internal static void Clear()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
			}
			foreach (Component c in components)
			{
				c.destroyed = true;
			}
			objects.Clear();
			components.Clear();
			s_batches.Clear();
			s_startQueue.Clear();
			s_destroys.Clear();
		}
	}
}
