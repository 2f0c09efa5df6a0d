using UnityEngine;

/// <summary>
/// What the scene builders use in place of Unity's scene and prefab files: objects, components with
/// their serialized fields, assets, and animation clips with their events.
/// </summary>
public static class Make
{
	/// <summary>
	/// A GameObject under parent (none: the scene root) at a local position.
	/// </summary>
	public static GameObject Object(string name, Transform parent = null, float x = 0f, float y = 0f)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.SetParent(parent, false);
		}
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}

	/// <summary>
	/// Adds a component and sets its fields, given as name and value pairs, as a scene file would.
	/// </summary>
	public static T Add<T>(GameObject go, params object[] fields) where T : Component
	{
		T component = go.GetComponent<T>() != null && typeof(T) == typeof(Transform) ? go.GetComponent<T>() : go.AddComponent<T>();
		Set(component, fields);
		return component;
	}

	/// <summary>
	/// A ScriptableObject asset with its fields set.
	/// </summary>
	public static T Asset<T>(string name, params object[] fields) where T : ScriptableObject
	{
		T asset = ScriptableObject.CreateInstance<T>();
		asset.name = name;
		Set(asset, fields);
		return asset;
	}

	/// <summary>
	/// Sets fields given as name and value pairs.
	/// </summary>
	public static void Set(object target, params object[] fields)
	{
		for (int i = 0; i + 1 < fields.Length; i += 2)
		{
			Host.Set(target, (string)fields[i], fields[i + 1]);
		}
	}

	/// <summary>
	/// Adds a clip of that length to the animation (the first one becomes its default clip), with
	/// events given as time and function name pairs.
	/// </summary>
	public static AnimationClip Clip(Animation animation, string name, float length, params object[] events)
	{
		return Clip(animation, name, length, WrapMode.Once, events);
	}

	public static AnimationClip Clip(Animation animation, string name, float length, WrapMode wrapMode, params object[] events)
	{
		AnimationClip clip = new AnimationClip();
		clip.name = name;
		clip.length = length;
		clip.wrapMode = wrapMode;
		for (int i = 0; i + 1 < events.Length; i += 2)
		{
			AnimationEvent e = new AnimationEvent();
			e.time = System.Convert.ToSingle(events[i]);
			e.functionName = (string)events[i + 1];
			clip.AddEvent(e);
		}
		if (animation.clip == null)
		{
			animation.clip = clip;
		}
		animation.AddClip(clip, name);
		return clip;
	}
}
