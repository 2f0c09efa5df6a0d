using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds Level1, the assassin level: a ground strip inside the level mask, the camera with its
/// plugins, the controls of the chosen type, the player of the active skin, two practice targets
/// to knock off, the goals (knock both off with at most three taps), the rules with their end
/// handlers and the goals and end overlays.
/// </summary>
public static class Level1Scene
{
	public static void Build()
	{
		GameObject cameraObject = Make.Object("Main Camera");
		cameraObject.tag = "MainCamera";
		cameraObject.transform.position = new Vector3(0f, 0f, -10f);
		Make.Add<Camera>(cameraObject, "orthographicSize", 8f);
		Camera2D camera = cameraObject.AddComponent<Camera2D>();
		cameraObject.AddComponent<Camera2DShake>();
		cameraObject.AddComponent<Camera2DPunchRotation>();
		cameraObject.AddComponent<Camera2DOffsetZoom>();
		GameObject managers = Make.Object("Managers");
		managers.AddComponent<StateController>();
		managers.AddComponent<PauseManager>();

		// Made before the level it unhooks from, as the scene file lists it: a scene unloads in
		// this order, and RulesAssasin's OnDestroy still reads the level's criteria.
		GameObject rulesObject = Make.Object("Rules");

		GameObject ground = Make.Object("Ground", null, 0f, -1f);
		ground.layer = LayerMask.NameToLayer("Ground");
		Make.Add<BoxCollider2D>(ground, "size", new Vector2(12f, 1f));
		GameObject mask = Make.Object("MaskContainer");
		Make.Add<MaskContainer>(mask, "_edge", Make.Object("Edge", mask.transform, 10f, 0f).transform);

		Make.Add<SpawnControls>(Make.Object("SpawnControls"), "_settings", Assets.settings);
		PlayerController players = Make.Add<PlayerController>(Make.Object("PlayerController"), "_skins", Assets.skins);

		GameObject level = Make.Object("Level");
		Transform start = Make.Object("Start", level.transform, -4f, 0f).transform;
		LevelSegmentAssasin segment = Make.Add<LevelSegmentAssasin>(level, "_startPositions", new[] { start });
		var targets = new List<Creature>();
		GameObject prefab = Prefabs.Creature("Target", new Color(0.6f, 0.4f, 0.2f), go => go.AddComponent<AIPracticeTarget>());
		foreach (float x in new[] { -1f, 2.5f })
		{
			GameObject target = Object.Instantiate(prefab, new Vector3(x, 0f, 0f), Quaternion.identity, level.transform);
			target.name = x < 0f ? "Target" : "Target2";
			targets.Add(target.GetComponent<Creature>());
		}
		GameObject goals = Make.Object("Criterias", level.transform);
		Make.Add<CriteriaKill>(goals, "_targets", targets, "_descrition", "Knock [GO_NAME] and the others off");
		Make.Add<TapCriteria>(goals, "_maxTaps", 3, "_descrition", "Use at most [MAX_TAPS] taps");
		goals.AddComponent<Criterias>();

		RulesAssasin rules = Make.Add<RulesAssasin>(rulesObject, "_XPSystem", Assets.xp, "_levelSegment", segment,
			"_gameData", Assets.gameData, "playerController", players);
		Make.Add<EndGameHandlerSinglePlayer>(rulesObject, "rules", rules, "playerController", players);
		Make.Add<EndGameZoomSinglePlayer>(rulesObject, "rules", rules, "playerController", players, "_camera", camera);
		Make.Add<LevelTracking>(rulesObject, "_rules", rules);

		GameObject canvas = Make.Object("Canvas");
		canvas.AddComponent<Canvas>();
		GameObject conditions = Make.Object("ConditionsOverlay", canvas.transform);
		Animation conditionsAnimation = conditions.AddComponent<Animation>();
		Make.Clip(conditionsAnimation, "OverlayFlyIn", 0.5f);
		Make.Clip(conditionsAnimation, "OverlayFlyOut", 0.5f);
		GameObject fly = Make.Object("Fly", conditions.transform);
		Make.Clip(Make.Add<Animation>(fly, "playAutomatically", false), "Fly", 0.5f);
		GameObject item = Make.Object("Condition", Make.Object("List", conditions.transform).transform);
		GameObject mark = Make.Object("Mark", item.transform);
		mark.AddComponent<Image>();
		Make.Add<ConditionUIItem>(item, "_text", Make.Object("Text", item.transform).AddComponent<Text>(), "_mark", mark);
		Make.Add<ConditionsOverlay>(conditions, "showWhen", StateController.UIState.BEFORE_IN_GAME | StateController.UIState.END_GAME,
			"_animation", conditionsAnimation, "_flyAnimation", fly.GetComponent<Animation>());

		GameObject endOverlay = Make.Object("EndOverlay", canvas.transform);
		Overlay overlay = endOverlay.AddComponent<Overlay>();
		Button restart = Make.Object("Restart", endOverlay.transform).AddComponent<Button>();
		restart.onClick.AddListener(rules.Restart);
		endOverlay.SetActive(false);
		Make.Add<EndGameOverlayResolver>(rulesObject, "_overlay", overlay, "_rules", rules);
	}
}
