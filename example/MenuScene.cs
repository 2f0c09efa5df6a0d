using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the Menu scene's core: camera, StateController, MainMenu, the logo, the views bound to the
/// UI states and a Canvas with the menu buttons and the settings overlay. MenuCharacters and MenuAds
/// add their own objects afterwards (they find the canvas by its name, "Canvas").
/// </summary>
public static class MenuScene
{
	public static void Build()
	{
		Make.Object("Main Camera").AddComponent<Camera>().tag = "MainCamera";
		// Made before the logo, so its Start has joined Breaker.Done when a replayed logo reports done in its own Start.
		MainMenu mainMenu = Make.Add<MainMenu>(Make.Object("MainMenu"),
			"_controlsIntroScene", Assets.introSingleTouch, "_controlsIntroSceneVersus", Assets.introVersus);
		IntroBreaker logo = Logo();

		GameObject clouds = Make.Object("Clouds");
		Animation cloudsAnimation = clouds.AddComponent<Animation>();
		cloudsAnimation.playAutomatically = false;
		Make.Clip(cloudsAnimation, "Drift", 4f, WrapMode.Loop);
		Make.Add<StateControllerForAnimation>(clouds, "showWhen", StateController.UIState.MAIN_MENU);

		GameObject canvas = Make.Object("Canvas");
		canvas.AddComponent<Canvas>();

		Transform buttons = View("MainView", canvas.transform, StateController.UIState.MAIN_MENU, "MainButtons").transform;
		List<IntroData> introes = new List<IntroData> { Assets.introSingleTouch, Assets.introPad };
		GameObject play = Button("Play", buttons, 0f, 100f);
		Make.Add<SceneLoader>(play, "_levelInfo", new LevelInfo { name = "Level1" });
		Make.Add<ButtonStartGame>(play, "_introes", introes, "_settings", Assets.settings);
		GameObject howToPlay = Button("HowToPlay", buttons, 0f, 0f);
		Make.Add<SceneLoader>(howToPlay);
		Make.Add<ButtonHowToPlay>(howToPlay, "_introes", introes, "_settings", Assets.settings);
		SceneLoader arena = Loader("Arena", buttons, -200f);
		SceneLoader versus = Loader("Versus", buttons, 200f);
		Make.Set(mainMenu, "_logo", logo,
			"_buttonsThatShouldRedirectToControlsIntro", new List<SceneLoader> { arena },
			"_buttonsThatShouldRedirectToControlsVersusIntro", new List<SceneLoader> { versus });

		GameObject overlay = View("SettingsView", canvas.transform, StateController.UIState.SETTINGS, "SettingsOverlay");
		OverlaySettings settings = overlay.AddComponent<OverlaySettings>();
		overlay.AddComponent<Image>();
		Button settingsButton = Button("Settings", buttons, 0f, -100f).AddComponent<Button>();
		Switch<ButtonMute>("Mute", overlay.transform, 100f, "On", "Off");
		Switch<ButtonQuality>("Quality", overlay.transform, 0f, QualitySettings.names);
		Make.Set(Switch<ButtonControls>("ControlsButton", overlay.transform, -100f, "SingleTouch", "Pad"), "_settings", Assets.settings);
		Button close = Button("CloseSettings", overlay.transform, 150f, 200f).AddComponent<Button>();
		Button back = Button("Back", overlay.transform, -150f, 200f).AddComponent<Button>();

		// Made last, so it outlives the views when the scene unloads (their OnDestroy unhooks from it).
		StateController states = Make.Add<StateController>(Make.Object("StateController"), "_state", StateController.UIState.LOGO);
		settingsButton.onClick.AddListener(settings.Open);
		// A scene file cannot hold ChangeState(UIState, bool) as a listener; this one stands for the call that enters SETTINGS.
		settingsButton.onClick.AddListener(() => states.ChangeState(StateController.UIState.SETTINGS));
		close.onClick.AddListener(settings.Dismiss);
		close.onClick.AddListener(states.Back);
		back.onClick.AddListener(states.Back);
	}

	/// <summary>
	/// The logo: its clip sounds the gong and the swoosh, then reports AnimationDone.
	/// </summary>
	private static IntroBreaker Logo()
	{
		GameObject go = Make.Object("Logo");
		Animation animation = go.AddComponent<Animation>();
		animation.playAutomatically = false;
		Make.Clip(animation, "Logo", 2.5f, 0.5f, "PlayGong", 1.2f, "PlaySwoosh1", 2.5f, "AnimationDone");
		return Make.Add<IntroBreaker>(go, "_gong", Sound("Gong", go.transform, 2f), "_swoosh1", Sound("Swoosh1", go.transform, 0.5f));
	}

	private static AudioSource Sound(string name, Transform parent, float seconds)
	{
		AudioSource source = Make.Object(name, parent).AddComponent<AudioSource>();
		source.playOnAwake = false;
		source.clip = AudioClip.Create(name, Mathf.RoundToInt(seconds * 44100), 1, 44100, false);
		return source;
	}

	/// <summary>
	/// A view shown in the given states through UIShowHideAnimation (Show and Hide clips); returns its content.
	/// </summary>
	private static GameObject View(string name, Transform parent, StateController.UIState showWhen, string content)
	{
		GameObject view = Make.Object(name, parent);
		GameObject contentObject = Make.Object(content, view.transform);
		Animation animation = view.AddComponent<Animation>();
		animation.playAutomatically = false;
		Make.Clip(animation, "Show", 0.25f);
		Make.Clip(animation, "Hide", 0.25f);
		Make.Add<UIShowHideAnimation>(view, "_content", contentObject, "_animation", animation);
		Make.Add<StateControllerForUIAnimation>(view, "showWhen", showWhen);
		return contentObject;
	}

	private static GameObject Button(string name, Transform parent, float x, float y)
	{
		GameObject go = Make.Object(name, parent, x, y);
		go.AddComponent<Image>();
		return go;
	}

	private static SceneLoader Loader(string scene, Transform parent, float x)
	{
		GameObject go = Button(scene, parent, x, -200f);
		go.AddComponent<ButtonLoadScene>();
		return Make.Add<SceneLoader>(go, "_levelInfo", new LevelInfo { name = scene });
	}

	/// <summary>
	/// A ButtonSwitch with a ButtonSwitchState child per state, left to right, and the arrow under them.
	/// </summary>
	private static T Switch<T>(string name, Transform parent, float y, params string[] states) where T : ButtonSwitch
	{
		GameObject go = Button(name, parent, 0f, y);
		for (int i = 0; i < states.Length; i++)
		{
			GameObject state = Button(states[i], go.transform, (i - (states.Length - 1) / 2f) * 80f, 0f);
			state.AddComponent<ButtonSwitchState>();
		}
		return Make.Add<T>(go, "_arrow", Make.Object("Arrow", go.transform, 0f, -40f).transform);
	}
}
