using UnityEngine;

/// <summary>
/// Builds the ArenaScene scene (placeholder).
/// </summary>
public static class ArenaScene
{
	public static void Build()
	{
		Make.Object("Main Camera").AddComponent<Camera>().tag = "MainCamera";
	}
}
