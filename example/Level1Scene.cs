using UnityEngine;

/// <summary>
/// Builds the Level1Scene scene (placeholder).
/// </summary>
public static class Level1Scene
{
	public static void Build()
	{
		Make.Object("Main Camera").AddComponent<Camera>().tag = "MainCamera";
	}
}
