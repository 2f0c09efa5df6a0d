// Stand-in for the Unity engine: Component, the base of everything attached to a GameObject.
using System;
using System.Collections.Generic;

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
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public bool TryGetComponent<T>(out T component) { return go.TryGetComponent(out component); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public void GetComponents<T>(List<T> results) { go.GetComponents(results); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
		public T GetComponentInParent<T>(bool includeInactive) { return go.GetComponentInParent<T>(includeInactive); }
		public T[] GetComponentsInParent<T>() { return go.GetComponentsInParent<T>(); }
		public T[] GetComponentsInParent<T>(bool includeInactive) { return go.GetComponentsInParent<T>(includeInactive); }

		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
		public void BroadcastMessage(string methodName) { go.BroadcastMessage(methodName); }
		public void BroadcastMessage(string methodName, object parameter) { go.BroadcastMessage(methodName, parameter); }
	}
}
