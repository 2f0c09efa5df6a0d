// Stand-in for the Unity engine: GameObject, the holder of a Transform and components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A node of the scene: active flag, layer, tag and its components (Transform first).</summary>
	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelfField = true;
		internal bool isAsset;
		internal bool dontDestroyOnLoad;
		private string _tag = "Untagged";

		/// <summary>
		/// Any int is accepted in this stub, while Unity reports an error for a layer outside 0 to
		/// 31.
		/// </summary>
		public int layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			isAsset = Engine.CreatingAssets;
			var t = new Transform();
			t.go = this;
			components.Add(t);
			Engine.Register(this);
			Engine.Register(t);
		}

		internal override void OnCloned()
		{
			base.OnCloned();
			isAsset = Engine.CreatingAssets;
			dontDestroyOnLoad = false;
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return activeSelfField; } }

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = transform.parentField;
				return activeSelfField && (parent == null || parent.go.activeInHierarchy);
			}
		}

		public string tag
		{
			get { return _tag; }
			// Any string is stored in this stub, while Unity throws a UnityException for a tag
			// that is not defined in the project's tag list.
			set { _tag = value; }
		}

		public bool CompareTag(string tag) { return _tag == tag; }

		/// <summary>Activates or deactivates; sends Awake (first time), OnEnable or OnDisable down the hierarchy.</summary>
		public void SetActive(bool value) { Engine.SetActive(this, value); }

		// ---- Components --------------------------------------------------------------------------

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType) { return Engine.AddComponent(this, componentType); }

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c) && !c.destroyed)
				{
					return c;
				}
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			var found = new List<T>();
			Collect(found, false);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		/// <summary>Components on this object and its descendants, depth first.</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var found = new List<T>();
			Collect(found, true, includeInactive);
			return found.ToArray();
		}

		public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }

		public T GetComponentInParent<T>(bool includeInactive)
		{
			T[] all = GetComponentsInParent<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInParent<T>(bool includeInactive)
		{
			var found = new List<T>();
			for (Transform t = transform; t != null; t = t.parentField)
			{
				if (includeInactive || t.go.activeInHierarchy)
				{
					t.go.Collect(found, false);
				}
			}
			return found.ToArray();
		}

		private void Collect<T>(List<T> found, bool children, bool includeInactive = true)
		{
			if (!includeInactive && !activeInHierarchy)
			{
				return;
			}
			foreach (Component c in components)
			{
				if (c is T match && !c.destroyed)
				{
					found.Add(match);
				}
			}
			if (children)
			{
				foreach (Transform child in transform.children.ToArray())
				{
					child.go.Collect(found, true, includeInactive);
				}
			}
		}

		// ---- Messages ----------------------------------------------------------------------------

		// ---- Find --------------------------------------------------------------------------------

		/// <summary>The first active scene object with this name ("a/b" finds child b of a).</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject go in Engine.ActiveSceneObjects())
			{
				if (go.name != path[0])
				{
					continue;
				}
				Transform found = path.Length == 1 ? go.transform : go.transform.Find(name.Substring(path[0].Length + 1));
				if (found != null && found.go.activeInHierarchy)
				{
					return found.go;
				}
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.ActiveSceneObjects())
			{
				if (go.CompareTag(tag))
				{
					return go;
				}
			}
			return null;
		}
	}
}
