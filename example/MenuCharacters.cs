using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Adds the characters part of the Menu scene: the active character with its equipment, the idle
/// menu character filmed into the UI, and the character selector, belts, new character, confirm
/// price and reward overlays with the buttons that open them.
/// </summary>
public static class MenuCharacters
{
	public static void Build()
	{
		GameObject canvas = GameObject.Find("Canvas");
		if (canvas == null)
		{
			canvas = Make.Object("CharactersCanvas");
			Make.Add<Canvas>(canvas);
		}
		Transform ui = canvas.transform;
		// The buttons that open the overlays sit with the main menu's buttons, shown in its state.
		GameObject mainButtons = GameObject.Find("MainButtons");
		Transform buttons = mainButtons != null ? mainButtons.transform : ui;

		EquipmentItem headband = Make.Asset<EquipmentItem>("Headband", "slot", "Head", "prefab", Host.Prefab("HeadbandGfx"));
		Make.Add<SpawnActiveCharacterGfx>(Make.Object("ActiveCharacter", ui), "_collection", Assets.skins, "_scale", Vector3.one,
			"_equipmentItems", new List<EquipmentItem> { headband });
		IdleCharacter(ui);

		Overlay selector = CharacterSelector(ui);
		Clickable("Characters", buttons, selector.Open);

		Overlay belts = Belts(ui);
		Clickable("Belts", buttons, belts.Open);
		Clickable("CloseBelts", belts.transform, belts.Dismiss);

		OverlayNewCharacter newCharacter = Reward<OverlayNewCharacter>("NewCharacterOverlay", ui);
		Make.Set(newCharacter, "_collection", Assets.skins);
		Make.Add<SpawnNewCharacterGfx>(Make.Object("NewCharacterGfx", newCharacter.transform), "_collection", Assets.skins, "_scale", Vector3.one);
		Clickable("NewCharacter", buttons, newCharacter.Open);

		OverlayReward reward = Reward<OverlayReward>("RewardOverlay", ui);
		Clickable("Reward", buttons, reward.Open);

		ConfirmPrice(ui, buttons);

		// The reward reveal shakes the menu camera.
		GameObject mainCamera = GameObject.Find("Main Camera");
		if (mainCamera != null && mainCamera.GetComponent<Camera2D>() == null)
		{
			Make.Add<Camera2D>(mainCamera);
			Make.Add<Camera2DShake>(mainCamera);
		}
	}

	/// <summary>
	/// A button per skin, named after it, showing that skin's character; laid out four a row.
	/// </summary>
	private static Overlay CharacterSelector(Transform ui)
	{
		GameObject go = Panel("CharacterSelector", ui);
		for (int i = 0; i < Assets.skinList.Count; i++)
		{
			OddmanSkin skin = Assets.skinList[i];
			GameObject button = Make.Object(skin.name, go.transform, -150f + 100f * (i % 4), 100f - 100f * (i / 4));
			GameObject mark = Make.Object(skin.name + "Selected", button.transform);
			mark.SetActive(false);
			Make.Add<ButtonCharacter>(button, "skin", skin, "_background", Make.Add<Image>(button), "_selectedMark", mark);
			Make.Add<CharacterSelectorGfx>(Make.Object(skin.name + "Gfx", button.transform), "_skin", skin);
		}
		// The buttons as the editor's OnValidate collected them while the panel was shown; the scene keeps it hidden.
		CharacterSelectorOverlay overlay = Make.Add<CharacterSelectorOverlay>(go, "_skins", Assets.skins,
			"_color1", new Color(0.9f, 0.9f, 0.9f), "_color2", new Color(0.75f, 0.75f, 0.75f),
			"buttons", go.GetComponentsInChildren<ButtonCharacter>());
		go.SetActive(false);
		return overlay;
	}

	/// <summary>
	/// The belts in a scroll view: a hidden row template, the rows made from it, and the bar over them.
	/// </summary>
	private static Overlay Belts(Transform ui)
	{
		const float rowHeight = 100f;
		GameObject go = Panel("BeltsOverlay", ui);
		GameObject view = Make.Object("BeltsView", go.transform);
		Make.Add<RectTransform>(view, "sizeDelta", new Vector2(300f, 300f));
		ScrollRect scrollRect = Make.Add<ScrollRect>(view);
		Make.Add<ScrollRectHandlers>(view);
		GameObject viewport = Make.Object("BeltsViewport", view.transform);
		Make.Add<RectTransform>(viewport, "sizeDelta", new Vector2(300f, 300f));
		GameObject content = Make.Object("BeltsContent", viewport.transform);
		// A layout group would size the content to its rows.
		RectTransform contentRect = Make.Add<RectTransform>(content, "sizeDelta", new Vector2(300f, rowHeight * Assets.xp.GetAllItems().Count));
		scrollRect.content = contentRect;

		GameObject row = Make.Object("BeltRow", content.transform);
		Make.Add<RectTransform>(row, "sizeDelta", new Vector2(300f, rowHeight));
		Animation rowAnimation = Animated(row);
		Make.Clip(rowAnimation, "ActiveBelt", 0.5f, WrapMode.Loop);
		Make.Clip(rowAnimation, "BeltPassed", 0.3f);
		OverlayBeltsItem item = Make.Add<OverlayBeltsItem>(row, "_animation", rowAnimation,
			"_image", Make.Add<Image>(Make.Object("BeltImage", row.transform)),
			"_number", Make.Add<Text>(Make.Object("BeltNumber", row.transform)),
			"_circle", Make.Add<Image>(Make.Object("BeltCircle", row.transform)),
			"_divider", Make.Add<Image>(Make.Object("BeltDivider", row.transform)));

		GameObject bar = Make.Object("BeltsBar", Make.Object("BeltsBarHolder", content.transform).transform);
		RectTransform barRect = Make.Add<RectTransform>(bar, "sizeDelta", new Vector2(20f, 0f));
		Make.Add<Image>(bar);

		OverlayBelts overlay = Make.Add<OverlayBelts>(go, "_system", Assets.xp, "_content", content.transform, "_itemPrefab", item,
			"_scrollRect", scrollRect, "_barContainer", barRect);
		go.SetActive(false);
		return overlay;
	}

	/// <summary>
	/// A reward overlay: its background opens then idles, its reveal locks the lock, shakes the
	/// camera and unlocks it.
	/// </summary>
	private static T Reward<T>(string name, Transform ui) where T : OverlayReward
	{
		GameObject go = Panel(name, ui);
		GameObject background = Make.Object(name + "Background", go.transform);
		Animation backgroundAnimation = Animated(background);
		Make.Clip(backgroundAnimation, "Open", 0.5f, 0.5f, "PlayIddleState");
		Make.Clip(backgroundAnimation, "Iddle", 1f, WrapMode.Loop);

		GameObject reveal = Make.Object(name + "Reveal", go.transform);
		GameObject lockObject = Make.Object(name + "Lock", reveal.transform);
		Animation lockAnimation = Animated(lockObject);
		Make.Clip(lockAnimation, "Lock", 0.2f);
		Make.Clip(lockAnimation, "Unlock", 0.3f);
		LockedEffect locked = Make.Add<LockedEffect>(lockObject, "_lock", Make.Object(name + "Padlock", lockObject.transform));
		Make.Add<AwardRevealAnimation>(reveal, "_lockedEffects", new[] { locked });
		Animation revealAnimation = Animated(reveal);
		Make.Clip(revealAnimation, "Reveal", 1.2f, 0.05f, "LockLockedEffects", 0.4f, "Shake", 0.8f, "UnlockLockedEffects");

		T overlay = Make.Add<T>(go, "_revealAnimation", revealAnimation,
			"_background", Make.Add<OverlayRewardBackground>(background, "_animation", backgroundAnimation));
		Clickable("Close" + name, go.transform, overlay.Dismiss);
		go.SetActive(false);
		return overlay;
	}

	/// <summary>
	/// The price dialog with two purchase animations, and BuyButton that fills it in with the last
	/// skin and opens it.
	/// </summary>
	private static void ConfirmPrice(Transform ui, Transform buttons)
	{
		GameObject go = Panel("ConfirmPrice", ui);
		Text message = Make.Add<Text>(Make.Object("ConfirmMessage", go.transform));
		Text price = Make.Add<Text>(Make.Object("ConfirmPriceText", go.transform));
		GameObject previewArea = Make.Object("ConfirmPreviewArea", go.transform);
		GameObject coins = Make.Object("PurchaseCoins", go.transform);
		Make.Clip(Animated(coins), "PurchaseCoins", 0.5f);
		Make.Add<PurchaseAnimation>(coins);
		GameObject stamp = Make.Object("PurchaseStamp", go.transform);
		Make.Clip(Animated(stamp), "PurchaseStamp", 1f);
		Make.Add<PurchaseAnimation>(stamp);
		OverlayConfirmPrice overlay = Make.Add<OverlayConfirmPrice>(go, "_textMessage", message, "_price", price, "_previewArea", previewArea.transform);
		Clickable("Confirm", go.transform, overlay.Confirmed);
		Clickable("Cancel", go.transform, overlay.Cancelled);

		OddmanSkin skin = Assets.skinList[Assets.skinList.Count - 1];
		GameObject preview = Make.Object("BuyPreview", go.transform);
		Make.Add<CharacterSelectorGfx>(preview, "_skin", skin);
		Clickable("BuyButton", buttons, () =>
		{
			overlay.SetMessage("Unlock " + skin.name + "?");
			overlay.SetPrice("500");
			overlay.SetPreviewContent(preview);
			overlay.Open();
		});
		go.SetActive(false);
	}

	/// <summary>
	/// The idle menu character: a creature in a walled room off screen, animated and pushed about,
	/// filmed by its own camera into a RawImage of the menu.
	/// </summary>
	private static void IdleCharacter(Transform ui)
	{
		GameObject room = Make.Object("MenuCharacterRoom", null, 100f, 0f);
		Make.Add<BoxCollider2D>(Make.Object("MenuCharacterFloor", room.transform, 0f, -2f), "size", new Vector2(16f, 1f));
		Make.Add<BoxCollider2D>(Make.Object("MenuCharacterWallL", room.transform, -8f, 0f), "size", new Vector2(1f, 6f));
		Make.Add<BoxCollider2D>(Make.Object("MenuCharacterWallR", room.transform, 8f, 0f), "size", new Vector2(1f, 6f));

		GameObject character = Make.Object("MenuCharacter", room.transform);
		Make.Add<Rigidbody2D>(character, "freezeRotation", true);
		Make.Add<CircleCollider2D>(character);
		Make.Object("GroundCheck", Make.Object("BodyContainer", character.transform).transform, 0f, -0.5f);
		GameObject gfx = Make.Object("MenuCharacterGfx", character.transform);
		Make.Clip(Animated(Make.Object("EyeContainer", Make.Object("FaceContainer", gfx.transform).transform)), "Blink", 0.2f);
		Animation arms = Animated(Make.Object("ArmContainer", gfx.transform));
		Make.Clip(arms, "ArmsSwing", 1f, WrapMode.Loop);
		Make.Clip(arms, "ArmsCrossed", 1f, WrapMode.Loop);
		Animation body = Animated(gfx);
		Make.Clip(body, "LookLeft", 1f);
		Make.Clip(body, "LookRight", 1f);
		Make.Add<LevelSelectorAnimation>(gfx);
		Make.Add<LevelSeletorAI>(character);

		GameObject characterCamera = Make.Object("MenuCharacterCamera", room.transform);
		characterCamera.transform.localPosition = new Vector3(0f, 0f, -10f);
		GameObject image = Make.Object("MenuCharacterImage", ui);
		Make.Add<LevelSelectorCharacterImage>(image, "_rawImage", Make.Add<RawImage>(image), "_target", character.transform,
			"_camera", Make.Add<Camera>(characterCamera));
	}

	private static GameObject Panel(string name, Transform parent)
	{
		GameObject go = Make.Object(name, parent);
		Make.Add<Image>(go);
		return go;
	}

	private static Animation Animated(GameObject go)
	{
		return Make.Add<Animation>(go, "playAutomatically", false);
	}

	/// <summary>
	/// A UI button whose onClick calls the action, as a scene file's listener would.
	/// </summary>
	private static Button Clickable(string name, Transform parent, UnityAction onClick)
	{
		GameObject go = Make.Object(name, parent);
		Make.Add<Image>(go);
		Button button = Make.Add<Button>(go);
		button.onClick.AddListener(onClick);
		return button;
	}
}
