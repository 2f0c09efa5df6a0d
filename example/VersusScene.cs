using UnityEngine;

/// <summary>
/// Builds the VersusScene scene (placeholder).
/// </summary>
public static class VersusScene
{
	public static void Build()
	{
		Make.Object("Main Camera").AddComponent<Camera>().tag = "MainCamera";
	}
}
