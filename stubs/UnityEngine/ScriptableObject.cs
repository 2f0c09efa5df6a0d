// Stand-in for the Unity engine: ScriptableObject, a data asset that is not in any scene.
using System;

namespace UnityEngine
{
	/// <summary>A data asset. CreateInstance sends Awake and OnEnable, as Unity does.</summary>
	public class ScriptableObject : Object
	{
		public static ScriptableObject CreateInstance(Type type)
		{
			var so = (ScriptableObject)Activator.CreateInstance(type, true);
			Messages.Call(so, "Awake");
			Messages.Call(so, "OnEnable");
			return so;
		}

		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
	}
}
