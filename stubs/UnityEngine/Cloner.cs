// Stand-in for the Unity engine: Cloner, the copying behind Object.Instantiate (internal).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	/// <summary>
	/// Copies objects for Instantiate. A GameObject is copied with its children and components:
	/// every field (public and private, base classes too) is copied; references to objects inside
	/// the copied hierarchy point to their copies, also inside arrays and List&lt;T&gt; (new
	/// instances); [Serializable] plain classes are copied likewise, as Unity's serializer does;
	/// delegate fields (C# events) are left empty; other references are shared.
	/// </summary>
	internal static class Cloner
	{
		private static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();

		internal static Object Clone(Object original, Transform parent, bool worldStays, bool place,
			Vector3 position, Quaternion rotation)
		{
			if (!Object.Alive(original))
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
				var copy = (Object)Copy(original, map);
				copy.OnCloned();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			return CloneHierarchy(source, original, parent, worldStays, place, position, rotation);
		}

		private static Object CloneHierarchy(GameObject source, Object original, Transform parent, bool worldStays,
			bool place, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var order = new List<Object>();
			MakeShells(source, map, order);
			foreach (Object o in order)
			{
				CopyFields(o, map[o], map);
			}
			Engine.BeginBatch(Engine.BatchKind.Clone);
			try
			{
				foreach (Object o in order)
				{
					((Object)map[o]).OnCloned();
				}
				var root = (GameObject)map[source];
				Transform t = root.transform;
				Transform from = source.transform;
				root.name = source.name + "(Clone)";
				t.parentField = null;
				if (parent == null || worldStays)
				{
					t.localPositionField = from.position;
					t.localRotationField = from.rotation;
				}
				if (parent != null)
				{
					t.parentField = parent;
					parent.children.Add(t);
					if (worldStays)
					{
						t.position = from.position;
						t.rotation = from.rotation;
					}
				}
				if (place)
				{
					t.position = position;
					t.rotation = rotation;
				}
				foreach (Object o in order)
				{
					if (map[o] is GameObject go)
					{
						Engine.Register(go);
						foreach (Component c in go.components)
						{
							Engine.Register(c);
						}
					}
				}
			}
			finally
			{
				Engine.EndBatch();
			}
			return (Object)map[original];
		}

		/// <summary>Empty instances for the GameObjects and their components in the hierarchy, parents first.</summary>
		private static void MakeShells(GameObject go, Dictionary<object, object> map, List<Object> order)
		{
			map[go] = RuntimeHelpers.GetUninitializedObject(typeof(GameObject));
			order.Add(go);
			foreach (Component c in go.components)
			{
				if (!c.destroyed)
				{
					// Scripts are constructed, as Unity does, so their delegate fields keep their initial values.
					map[c] = c is MonoBehaviour ? Activator.CreateInstance(c.GetType(), true) : RuntimeHelpers.GetUninitializedObject(c.GetType());
					order.Add(c);
				}
			}
			foreach (Transform child in go.transform.children)
			{
				MakeShells(child.go, map, order);
			}
		}

		private static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in Fields(from.GetType()))
			{
				object value = f.GetValue(from);
				if (value is Delegate || f.IsDefined(typeof(NonSerializedAttribute), false))
				{
					// Delegates and [NonSerialized] fields are not serialized: the clone keeps what its constructor gave it.
					continue;
				}
				f.SetValue(to, Value(value, map));
			}
			if (to is GameObject go)
			{
				go.components.RemoveAll(c => c == null);
			}
		}

		private static object Copy(object from, Dictionary<object, object> map)
		{
			Type type = from.GetType();
			object to = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(type, true) : RuntimeHelpers.GetUninitializedObject(type);
			map[from] = to;
			CopyFields(from, to, map);
			return to;
		}

		private static object Value(object v, Dictionary<object, object> map)
		{
			if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum)
			{
				return v;
			}
			if (map.TryGetValue(v, out object mapped))
			{
				return mapped;
			}
			if (v is Object || v is Delegate)
			{
				return v;
			}
			Type t = v.GetType();
			if (v is Array a)
			{
				Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++)
				{
					copy.SetValue(Value(a.GetValue(i), map), i);
				}
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var copy = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)v)
				{
					copy.Add(Value(item, map));
				}
				return copy;
			}
			if (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly)
			{
				return Copy(v, map);
			}
			return v;
		}

		/// <summary>All instance fields of a type and its base classes.</summary>
		private static FieldInfo[] Fields(Type type)
		{
			if (!s_fields.TryGetValue(type, out FieldInfo[] fields))
			{
				var list = new List<FieldInfo>();
				for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				{
					list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
						BindingFlags.DeclaredOnly));
				}
				s_fields[type] = fields = list.ToArray();
			}
			return fields;
		}
	}
}
