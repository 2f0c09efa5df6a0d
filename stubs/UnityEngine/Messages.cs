// Stand-in for the Unity engine: Messages, calling script methods by name as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Finds a message method by name on the most-derived class that declares it (public or private,
	/// 0 or 1 parameter; cached per type and name) and calls it. An exception thrown by the method
	/// is written as "Error: message" and does not stop the caller, as in Unity's console.
	/// </summary>
	internal static class Messages
	{
		private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public |
			BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private static readonly Dictionary<(Type, string), MethodInfo[]> s_cache =
			new Dictionary<(Type, string), MethodInfo[]>();

		/// <summary>Sends the message to every enabled MonoBehaviour of go, while go is active.</summary>
		internal static void Send(GameObject go, string method, object arg = null)
		{
			if (!Object.Alive(go))
			{
				return;
			}
			foreach (Component c in go.components.ToArray())
			{
				if (!go.activeInHierarchy)
				{
					return;
				}
				if (c is MonoBehaviour mb && mb.enabledField && !mb.destroyed)
				{
					Call(mb, method, arg);
				}
			}
		}

		/// <summary>Calls the method on target if its class declares it; false if none does.</summary>
		internal static bool Call(object target, string method, object arg = null)
		{
			MethodInfo[] candidates = Find(target.GetType(), method);
			if (candidates.Length == 0)
			{
				return false;
			}
			MethodInfo m = Pick(candidates, arg, out object[] args);
			if (m == null)
			{
				Debug.LogError("Failed to call function " + method + " of class " + target.GetType().Name +
					": the parameter does not match");
				return true;
			}
			try
			{
				object result = m.Invoke(target, args);
				if (result is IEnumerator routine && target is MonoBehaviour mb)
				{
					mb.StartCoroutine(routine);
				}
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException ?? e);
			}
			return true;
		}

		/// <summary>Writes an exception thrown by game code as Unity's console would show it.</summary>
		internal static void Report(Exception e)
		{
			Console.WriteLine("Error: " + e.Message);
			Console.Error.WriteLine(e);
		}

		private static MethodInfo[] Find(Type type, string method)
		{
			var key = (type, method);
			if (s_cache.TryGetValue(key, out MethodInfo[] found))
			{
				return found;
			}
			found = new MethodInfo[0];
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				var list = new List<MethodInfo>();
				foreach (MethodInfo m in t.GetMethods(Declared))
				{
					if (m.Name == method && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
					{
						list.Add(m);
					}
				}
				if (list.Count > 0)
				{
					found = list.ToArray();
					break;
				}
			}
			s_cache[key] = found;
			return found;
		}

		private static MethodInfo Pick(MethodInfo[] candidates, object arg, out object[] args)
		{
			args = new object[0];
			MethodInfo none = Array.Find(candidates, m => m.GetParameters().Length == 0);
			if (arg == null && none != null)
			{
				return none;
			}
			foreach (MethodInfo m in candidates)
			{
				if (m == none)
				{
					continue;
				}
				Type p = m.GetParameters()[0].ParameterType;
				object value = arg is AnimationEvent e && p != typeof(AnimationEvent) ? EventParameter(e, p) : arg;
				if (value == null)
				{
					args = new[] { p.IsValueType ? Activator.CreateInstance(p) : null };
					return m;
				}
				if (p.IsInstanceOfType(value))
				{
					args = new[] { value };
					return m;
				}
			}
			return none;
		}

		/// <summary>The parameter an animation event hands to a receiver of this parameter type.</summary>
		private static object EventParameter(AnimationEvent e, Type p)
		{
			if (p == typeof(string)) return e.stringParameter;
			if (p == typeof(float)) return e.floatParameter;
			if (p == typeof(int)) return e.intParameter;
			if (typeof(Object).IsAssignableFrom(p)) return e.objectReferenceParameter;
			return null;
		}
	}
}
