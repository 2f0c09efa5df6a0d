using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the Versus scene: a small island inside its mask, the character selector with one item
/// per screen corner (each with its corner's touch controls and a skin), a score bar per corner,
/// the versus rules, the end zoom and the selector hint.
/// </summary>
public static class VersusScene
{
	/// <summary>
	/// Points a player needs to win; kept small so a typed game ends soon.
	/// </summary>
	public const int ScoreToWin = 3;

	private static readonly CornerTouch.Type[] Corners = {
		CornerTouch.Type.UpperLeft, CornerTouch.Type.UpperRight, CornerTouch.Type.LowerLeft, CornerTouch.Type.LowerRight };

	/// <summary>
	/// Score bars take the two halves too: the left ones Left, the right ones Right.
	/// </summary>
	private static readonly CornerTouch.Type[] BarUse = {
		CornerTouch.Type.UpperLeft | CornerTouch.Type.Left, CornerTouch.Type.UpperRight | CornerTouch.Type.Right,
		CornerTouch.Type.LowerLeft | CornerTouch.Type.Left, CornerTouch.Type.LowerRight | CornerTouch.Type.Right };

	public static void Build()
	{
		GameObject camera = Make.Object("Main Camera");
		camera.transform.position = new Vector3(0f, 1f, -10f);
		camera.tag = "MainCamera";
		Make.Add<Camera>(camera, "orthographicSize", 6f);
		Make.Add<Camera2D>(camera);
		Make.Add<Camera2DShake>(camera);
		Make.Add<Camera2DPunchRotation>(camera);
		Make.Add<Camera2DOffsetZoom>(camera);

		Make.Add<StateController>(Make.Object("StateController"));
		Make.Add<PlayerController>(Make.Object("PlayerController"));

		Transform[] starts = Island();
		CharacterSelector selector = Selector(out Transform canvas);
		List<VersusScoreUpdater> bars = new List<VersusScoreUpdater>();
		for (int i = 0; i < Corners.Length; i++)
		{
			bars.Add(Bar(canvas, i));
		}
		Hint(canvas, selector);

		Make.Add<RulesVersus>(Make.Object("Rules"), "_characterSelector", selector, "_scoreUpdaters", bars,
			"_startPositions", starts, "_scoreToWin", ScoreToWin, "_gameData", Assets.gameData);
		Make.Add<EndGameZoomVS>(Make.Object("EndGameZoom"));
	}

	/// <summary>
	/// Ground 7 units wide with its top at y = 0, inside a mask of radius 6: a player pushed off
	/// either end falls out of the mask and is knocked out. Returns the start points.
	/// </summary>
	private static Transform[] Island()
	{
		GameObject mask = Make.Object("Island");
		Make.Add<MaskContainer>(mask, "_edge", Make.Object("Edge", mask.transform, 6f, 0f).transform);

		GameObject ground = Make.Object("Ground", mask.transform, 0f, -0.5f);
		ground.layer = LayerMask.NameToLayer("Ground");
		Make.Add<BoxCollider2D>(ground, "size", new Vector2(7f, 1f));

		float[] xs = { -2f, 2f, -0.7f, 0.7f };
		Transform[] starts = new Transform[xs.Length];
		for (int i = 0; i < xs.Length; i++)
		{
			starts[i] = Make.Object("Start" + (i + 1), mask.transform, xs[i], 1f).transform;
		}
		return starts;
	}

	/// <summary>
	/// The selector with its four items in child order upper left, upper right, lower left, lower
	/// right (the order its Start gives the corners in).
	/// </summary>
	private static CharacterSelector Selector(out Transform canvas)
	{
		canvas = Make.Add<Canvas>(Make.Object("Canvas")).transform;
		GameObject root = Make.Object("CharacterSelector", canvas);
		GameObject progress = Make.Object("Progress", root.transform);
		for (int i = 0; i < Corners.Length; i++)
		{
			Item(root.transform, i);
		}
		return Make.Add<CharacterSelector>(root,
			"_progressImage", Make.Add<Image>(Make.Object("ProgressImage", progress.transform), "fillAmount", 0f),
			"_dividerVertical", Make.Add<Image>(Make.Object("DividerVertical", root.transform)),
			"_dividerHorizontal", Make.Add<Image>(Make.Object("DividerHorizontal", root.transform)),
			"_dividerColor1", Color.white, "_dividerColor2", Color.gray, "_dividerColorInactive", Color.clear);
	}

	private static void Item(Transform parent, int i)
	{
		string corner = Corners[i].ToString();
		GameObject item = Make.Object("Corner" + corner, parent);
		Make.Add<RectTransform>(item);
		Transform punch = Make.Object("PunchContainer", item.transform).transform;
		Make.Add<CharacterSelectorItem>(item,
			"_controls", Make.Add<SingleTouchControls>(Make.Object("Controls" + corner, item.transform), "type", Corners[i]),
			"_progressImage", Make.Add<Image>(Make.Object("Progress", punch), "fillAmount", 0f),
			"_fillImage", Make.Add<Image>(Make.Object("Fill", punch)),
			"_outline", Make.Add<Image>(Make.Object("Outline", punch)),
			"_tapFrame", Make.Add<Image>(Make.Object("TapFrame", item.transform)),
			"_punchContainer", punch,
			"_animateTo", Make.Add<RectTransform>(Make.Object("AnimateTo", item.transform)),
			"_skin", Assets.skinList[i % Assets.skinList.Count]);
	}

	/// <summary>
	/// A score bar for one corner: its line templates and the leader's star.
	/// </summary>
	private static VersusScoreUpdater Bar(Transform canvas, int i)
	{
		GameObject bar = Make.Object("Score" + Corners[i], canvas, i % 2 == 0 ? -600f : 600f, i < 2 ? 320f : -320f);
		return Make.Add<VersusScoreUpdater>(bar, "useWith", BarUse[i],
			"_background", Make.Add<Image>(Make.Object("Background", bar.transform)),
			"_prefabLineBackground", Make.Add<Image>(Make.Object("LineBackground", bar.transform)).transform,
			"_prefabLine", Make.Add<Image>(Make.Object("Line", bar.transform)).transform,
			"_star", Make.Add<Image>(Make.Object("Star", bar.transform)).gameObject);
	}

	/// <summary>
	/// The hint shown until the selector is first touched.
	/// </summary>
	private static void Hint(Transform canvas, CharacterSelector selector)
	{
		GameObject hint = Make.Object("Hint", canvas);
		GameObject content = Make.Object("Content", hint.transform);
		Notification notification = Make.Add<Notification>(hint,
			"_content", content,
			"_text", Make.Add<Text>(Make.Object("Text", content.transform), "text", "Hold your corner to join"),
			"_icon", Make.Add<Image>(Make.Object("Icon", content.transform)),
			"_background", Make.Add<Image>(content).rectTransform,
			"autoShow", false, "showTime", 3600f);
		Make.Add<VersusLevelSelectorHint>(hint, "_notification", notification, "_characterSelector", selector);
	}
}
