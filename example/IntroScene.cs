using UnityEngine;

/// <summary>
/// Builds the controls intro scenes (placeholder).
/// </summary>
public static class IntroScene
{
	public static void BuildSingleTouch()
	{
	}

	public static void BuildPad()
	{
	}

	public static void BuildVersus()
	{
	}
}
