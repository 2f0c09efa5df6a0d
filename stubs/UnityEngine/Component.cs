// Stand-in for the Unity engine: Component, the base of everything attached to a GameObject.
namespace UnityEngine
{
	/// <summary>Something attached to a GameObject; the GetComponent family goes through the GameObject.</summary>
	public class Component : Object
	{
		internal GameObject go;

		// Engine life cycle: Awake sent, OnEnable sent (and no OnDisable since), Start sent,
		// waiting in a build or clone batch for its first messages.
		internal bool awoken;
		internal bool enableSent;
		internal bool started;
		internal bool pending;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }

		public string tag
		{
			get { return go.tag; }
			set { go.tag = value; }
		}

		internal override string GetName() { return go != null ? go.name : base.GetName(); }

		internal override void SetName(string value)
		{
			if (go != null) go.name = value; else base.SetName(value);
		}

		internal override void OnCloned()
		{
			base.OnCloned();
			awoken = enableSent = started = pending = false;
		}

		/// <summary>True when the component counts as enabled (Behaviour.enabled; always for others).</summary>
		internal virtual bool IsEnabled { get { return true; } }

		// Engine hooks, called by the life cycle in Engine; MonoBehaviour turns them into messages.
		internal virtual void EngineAwake() { }
		internal virtual void EngineEnable() { }
		internal virtual void EngineDisable() { }
		internal virtual void EngineDestroy() { }

		public bool CompareTag(string tag) { return go.CompareTag(tag); }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
	}
}
