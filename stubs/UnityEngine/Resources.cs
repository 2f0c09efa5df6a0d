// Stand-in for the Unity engine: Resources, loading the assets the Host registered by path.
using System;

namespace UnityEngine
{
	/// <summary>Serves assets registered with Host.RegisterResource. Asking for a component type of a GameObject asset gives its component.</summary>
	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset = Host.Resource(path);
			if (asset == null || systemTypeInstance.IsInstanceOfType(asset))
			{
				return asset;
			}
			if (asset is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance))
			{
				return go.GetComponent(systemTypeInstance);
			}
			if (asset is Component c && systemTypeInstance == typeof(GameObject))
			{
				return c.gameObject;
			}
			return null;
		}

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest(Load(path, type)); }
		public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
	}
}
