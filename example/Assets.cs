/*
 * Builds the game's shared objects and keeps them in static fields that other code reads, such as
 * Commands.State reading gameData, currency, xp, skins and controls. Make must run before any of
 * these fields is read. Inside Make, each object is made after the objects it refers to: the two
 * control types come before the collection, settings and intros, and the XP belts come before the
 * skin collection.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's shared assets, made once a run as Unity's asset files would be: settings, controls,
/// intros, skins, XP belts, currency, stats and the coin upgrade.
/// </summary>
public static class Assets
{
	public static GameData gameData;
	public static GameSettings settings;
	public static ControlsCollection controls;
	public static ControlType singleTouch;
	public static ControlType pad;
	public static IntroData introSingleTouch;
	public static IntroData introPad;
	public static IntroData introVersus;
	public static XPSystem xp;
	public static SkinCollection skins;
	/// <summary>
	/// Rebuilt on every Make call. It is cleared before the four skins are added, so calling Make
	/// twice still leaves four entries, not eight.
	/// </summary>
	public static List<OddmanSkin> skinList = new List<OddmanSkin>();
	public static Currency currency;
	public static Stat coinsStat;
	public static StatOutOf coinsOutOfStat;
	public static Stat movesStat;
	public static Stat killsStat;
	public static Upgrade3xCoins upgrade3x;

	/// <summary>
	/// Makes every shared asset; the prefabs they point at come from Prefabs.
	/// </summary>
	public static void Make()
	{
		// The global:: prefix is needed because, inside this class, the bare name Make means the
		// Make method, not the type whose Asset method is called here.
		gameData = global::Make.Asset<GameData>("GameData", "id", "game");
		singleTouch = global::Make.Asset<ControlType>("SingleTouch", "id", "single_touch", "controls", Prefabs.SingleTouchControls());
		pad = global::Make.Asset<ControlType>("Pad", "id", "pad", "controls", Prefabs.PadControls());
		// singleTouch and pad must already be made, because the collection is given the two
		// objects assigned just above.
		controls = global::Make.Asset<ControlsCollection>("Controls", "id", "main", "_types", new List<ControlType> { singleTouch, pad });
		settings = global::Make.Asset<GameSettings>("GameSettings", "mainControls", controls);
		introSingleTouch = Intro("intro_single_touch", singleTouch, "Intro");
		introPad = Intro("intro_pad", pad, "IntroPad");
		// The versus intro reuses the single-touch control type and differs only in its id and
		// scene.
		introVersus = Intro("intro_versus", singleTouch, "IntroVersus");

		// Four belts with rising XP thresholds: 0, 30, 60 and 100.
		xp = global::Make.Asset<XPSystem>("XP", "_items", new List<XPSystem.XPItem> {
			Belt(Color.white, 0), Belt(Color.yellow, 30), Belt(new Color(1f, 0.5f, 0f), 60), Belt(Color.green, 100) });
		skinList.Clear();
		skinList.Add(Skin("Oddman", Color.red, 0));
		skinList.Add(Skin("Blueman", Color.blue, 0));
		skinList.Add(Skin("Greenman", Color.green, 1));
		skinList.Add(Skin("Blackbelt", Color.black, 3));
		// new List copies skinList, so a later Clear or Add on skinList, as in a second Make call,
		// leaves the list handed to the collection unchanged.
		skins = global::Make.Asset<SkinCollection>("Skins", "_skins", new List<Skin>(skinList), "_xpSystem", xp);

		currency = global::Make.Asset<Currency>("Coins");
		coinsStat = global::Make.Asset<Stat>("CoinsCollected", "text", "coins", "color", Color.yellow);
		coinsOutOfStat = global::Make.Asset<StatOutOf>("CoinsOutOf", "text", "coins", "color", Color.yellow);
		movesStat = global::Make.Asset<Stat>("Moves", "text", "moves");
		killsStat = global::Make.Asset<Stat>("Kills", "text", "kills");
		upgrade3x = global::Make.Asset<Upgrade3xCoins>("Upgrade3xCoins");
	}

	private static IntroData Intro(string id, ControlType controlType, string scene)
	{
		// id is passed twice: once as the first argument and once as the value of "id". The scene
		// is given by name inside a new LevelInfo.
		return global::Make.Asset<IntroData>(id, "id", id, "_targetControls", controlType, "scene", new LevelInfo { name = scene });
	}

	private static XPSystem.XPItem Belt(Color color, int neededXP)
	{
		return new XPSystem.XPItem { color = color, neededXP = neededXP, image = Sprite.Create(null, new Rect(0, 0, 1, 1), Vector2.zero) };
	}

	private static OddmanSkin Skin(string name, Color color, int neededXPLevel)
	{
		OddmanSkin skin = global::Make.Asset<OddmanSkin>(name, "color", color, "neededXPLevel", neededXPLevel);
		// The prefabs are attached after the asset is made, and each uses the skin's name and
		// colour.
		skin.playerPrefab = Prefabs.Player(name, color);
		skin.characterAnimatedForUI = Prefabs.UICharacter(name, color);
		return skin;
	}
}
