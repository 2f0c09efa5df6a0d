using UnityEngine;

/// <summary>
/// Builds the MenuScene scene (placeholder).
/// </summary>
public static class MenuScene
{
	public static void Build()
	{
		Make.Object("Main Camera").AddComponent<Camera>().tag = "MainCamera";
	}
}
