// Stand-in for the Unity engine: UnityEngine.Object, the base of everything the engine owns.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Base of engine objects. A destroyed object compares equal to null and converts to false,
	/// as in Unity. Destroy takes effect at the end of the frame.
	/// </summary>
	public class Object
	{
		private static int s_nextId;

		private int _instanceId = ++s_nextId;
		private string _name = "";
		internal bool destroyed;

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName() { return _name; }
		internal virtual void SetName(string value) { _name = value; }

		/// <summary>Resets engine state on a fresh copy made by Instantiate.</summary>
		internal virtual void OnCloned()
		{
			_instanceId = ++s_nextId;
			destroyed = false;
		}

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		public override int GetHashCode() { return _instanceId; }

		public override bool Equals(object other)
		{
			if (other != null && !(other is Object))
			{
				return false;
			}
			return Same(this, (Object)other);
		}

		internal static bool Alive(Object o) { return (object)o != null && !o.destroyed; }

		private static bool Same(Object a, Object b)
		{
			bool aNull = (object)a == null;
			bool bNull = (object)b == null;
			if (aNull && bNull) return true;
			if (bNull) return !Alive(a);
			if (aNull) return !Alive(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator ==(Object a, Object b) { return Same(a, b); }
		public static bool operator !=(Object a, Object b) { return !Same(a, b); }
		public static implicit operator bool(Object o) { return Alive(o); }

		// ---- Destroy -----------------------------------------------------------------------------

		/// <summary>Destroys the object at the end of the frame (after t seconds).</summary>
		public static void Destroy(Object obj, float t)
		{
			if (Alive(obj))
			{
				Engine.DestroyLater(obj, t);
			}
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		/// <summary>Destroys the object at once: OnDisable and OnDestroy run before this returns.</summary>
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

		/// <summary>Keeps the object's root GameObject alive across scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
			{
				go.transform.root.gameObject.dontDestroyOnLoad = true;
			}
		}

		// ---- Instantiate -------------------------------------------------------------------------

		public static Object Instantiate(Object original)
		{
			return Cloner.Clone(original, null, true, false, default, default);
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			return Cloner.Clone(original, parent, false, false, default, default);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Clone(original, null, true, true, position, rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
		{
			return Cloner.Clone(original, parent, true, true, position, rotation);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Instantiate((Object)original, parent);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Instantiate((Object)original, position, rotation);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
		{
			return (T)Instantiate((Object)original, position, rotation, parent);
		}

		// ---- Find --------------------------------------------------------------------------------

		/// <summary>Live scene objects of a type: active GameObjects and their components; no assets.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return FindObjectsOfType<T>(false);
		}

		public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
		{
			var found = new List<T>();
			foreach (Object o in Engine.SceneObjects(typeof(T), includeInactive))
			{
				found.Add((T)o);
			}
			return found.ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectOfType<T>(false);
		}

		public static T FindObjectOfType<T>(bool includeInactive) where T : Object
		{
			foreach (Object o in Engine.SceneObjects(typeof(T), includeInactive))
			{
				return (T)o;
			}
			return null;
		}
	}
}
