using UnityEngine;

/// <summary>
/// Builds the IslandScene scene (placeholder).
/// </summary>
public static class IslandScene
{
	public static void Build()
	{
		Make.Object("Main Camera").AddComponent<Camera>().tag = "MainCamera";
	}
}
