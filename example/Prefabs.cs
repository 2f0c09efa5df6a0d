using UnityEngine;

/// <summary>
/// The game's prefabs, built in code in place of Unity's prefab files: the player creature of each
/// skin, the menu character and the two control types.
/// </summary>
public static class Prefabs
{
	public static Player Player(string name, Color color)
	{
		GameObject go = Host.Prefab(name);
		return go.AddComponent<Player>();
	}

	public static GameObject UICharacter(string name, Color color)
	{
		return Host.Prefab(name + "UI");
	}

	public static Controls SingleTouchControls()
	{
		return Host.Prefab("SingleTouchControls").AddComponent<SingleTouchControls>();
	}

	public static Controls PadControls()
	{
		return Host.Prefab("PadControls").AddComponent<PadControls>();
	}
}
