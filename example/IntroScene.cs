using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the controls intro scenes: the player of the active skin on a ground strip, the controls of
/// the chosen type, and the intro's steps (children of "Steps", in order; all but the first inactive).
/// Intro: single touch, three moves a step. IntroPad: pad, timed steps. IntroVersus: timed steps.
/// </summary>
public static class IntroScene
{
	public static void BuildSingleTouch()
	{
		Transform steps = Build();
		Step<HowToPlaySwipe>(steps, "Tap", Assets.introSingleTouch);
		Step<HowToPlaySwipe>(steps, "TapAgain", Assets.introSingleTouch);
	}

	public static void BuildPad()
	{
		Transform steps = Build();
		Make.Set(Step<HowToPlayTimed>(steps, "Aim", Assets.introPad), "_time", 2f);
		Make.Set(Step<HowToPlayTimed>(steps, "Release", Assets.introPad), "_time", 2f);
	}

	public static void BuildVersus()
	{
		Transform steps = Build();
		Make.Set(Step<HowToPlayTimed>(steps, "HoldCorners", Assets.introVersus), "_time", 3f);
	}

	/// <summary>
	/// The scene around the steps: camera, ground, controls (made before the player, which takes the
	/// first Controls it finds) and the player; returns the steps' parent.
	/// </summary>
	private static Transform Build()
	{
		Make.Object("Main Camera").AddComponent<Camera>().tag = "MainCamera";
		GameObject ground = Make.Object("Ground", null, 0f, -1f);
		ground.layer = LayerMask.NameToLayer("Ground");
		Make.Add<BoxCollider2D>(ground, "size", new Vector2(12f, 1f));
		Make.Add<SpawnControls>(Make.Object("SpawnControls"), "_settings", Assets.settings);
		Make.Add<PlayerController>(Make.Object("PlayerController"), "_skins", Assets.skins);
		return Make.Object("Steps").transform;
	}

	/// <summary>
	/// A step; the last one marks intro seen (when it is for the active control type).
	/// </summary>
	private static T Step<T>(Transform steps, string name, IntroData intro) where T : HowToPlayStep
	{
		GameObject go = Make.Object(name, steps);
		go.SetActive(steps.childCount == 1);
		return Make.Add<T>(go, "_settings", Assets.settings, "_introes", new List<IntroData> { intro });
	}
}
