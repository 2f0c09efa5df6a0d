/*
 * Drives the Menu scene with typed waits, clicks and loads to check the logo-then-menu state flow,
 * how Play and other loaders route through a controls intro only until it is seen, the how-to-play
 * return, and settings that carry into Level1. State reads the current UI state from the shared
 * StateController.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The Menu scene: logo and UI states, starting a level through the controls intro, settings.
/// </summary>
public class MenuTests
{
	private static StateController.UIState State()
	{
		return StateController.script.GetState();
	}

	[Fact]
	public void LogoPlaysOnceThenViewsFollowTheStateAndBackReturns()
	{
		Game.Start("Menu");
		// At 0.6 s the logo should still be showing; GameObject.Find sees only active objects, so
		// a hidden Play button returns null.
		Game.Type("wait 0.6");
		Assert.Equal(StateController.UIState.LOGO, State());
		Assert.True(GameObject.Find("Gong").GetComponent<AudioSource>().isPlaying);
		Assert.Null(GameObject.Find("Play"));

		Game.Type("wait 2");
		Assert.Equal(StateController.UIState.MAIN_MENU, State());
		Assert.NotNull(GameObject.Find("Play"));
		Assert.True(GameObject.Find("Clouds").GetComponent<Animation>().isPlaying);

		Game.Type("click Settings");
		Assert.Equal(StateController.UIState.SETTINGS, State());
		Assert.False(GameObject.Find("Clouds").GetComponent<Animation>().isPlaying);
		Game.Type("click Back", "wait 0.5");
		Assert.Equal(StateController.UIState.MAIN_MENU, State());
		Assert.Null(GameObject.Find("Mute"));

		// Loading the menu again should skip the logo, which plays only once.
		Game.Type("load Menu", "wait 0.1");
		Assert.Equal(StateController.UIState.MAIN_MENU, State());
		Assert.Null(GameObject.Find("Logo"));
	}

	[Fact]
	public void PlayRunsTheUnseenIntroThenTheLevelAndThenGoesStraightThere()
	{
		Game.Start("Menu");
		Game.Type("wait 3", "click Play", "wait 0.1");
		Assert.Equal(Assets.introSingleTouch.scene.name, SceneManager.GetActiveScene().name);
		Assert.Equal("Level1", MainMenu.levelToLoad);

		// Five taps should keep the intro running; the sixth should move on to Level1 and mark the
		// intro seen, so a later Play skips it.
		Game.Type("tap 0.5 0.5", "tap 0.5 0.5", "tap 0.5 0.5", "tap 0.5 0.5", "tap 0.5 0.5", "wait 0.1");
		Assert.Equal("Intro", SceneManager.GetActiveScene().name);
		Game.Type("tap 0.5 0.5", "wait 0.1");
		Assert.Equal("Level1", SceneManager.GetActiveScene().name);
		Assert.True(Assets.introSingleTouch.HasSeen);

		Game.Type("load Menu", "wait 0.1", "click Play", "wait 0.1");
		Assert.Equal("Level1", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void ListedLoadersGoThroughTheirIntro()
	{
		Game.Start("Menu");
		Game.Type("wait 3", "click Versus", "wait 0.1");
		Assert.Equal(Assets.introVersus.scene.name, SceneManager.GetActiveScene().name);
		Assert.Equal("Versus", MainMenu.levelToLoad);

		Game.Type("load Menu", "wait 0.1", "click Arena", "wait 0.1");
		Assert.Equal(Assets.introSingleTouch.scene.name, SceneManager.GetActiveScene().name);
		Assert.Equal("Arena", MainMenu.levelToLoad);
	}

	[Fact]
	public void HowToPlayRunsTheIntroAndReturnsToTheMenu()
	{
		Game.Start("Menu");
		// ControlsButton switches to pad controls (see the settings test), so How to Play should
		// open the pad intro and return to the menu after it ends.
		Game.Type("wait 3", "click Settings", "click ControlsButton", "click CloseSettings", "click HowToPlay", "wait 0.1");
		Assert.Equal(Assets.introPad.scene.name, SceneManager.GetActiveScene().name);
		Game.Type("wait 4.2");
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void SettingsCycleAndAreKeptIntoTheNextLevel()
	{
		Game.Start("Menu");
		int quality = QualitySettings.GetQualityLevel();
		Game.Type("wait 3", "click Settings", "click Mute", "click Quality", "click ControlsButton", "click CloseSettings");
		Assert.Null(GameObject.Find("Mute"));
		Assert.Equal(0f, AudioListener.volume);
		// Quality steps by one and wraps, so with 5 levels, level 4 becomes 0.
		Assert.Equal((quality + 1) % QualitySettings.names.Length, QualitySettings.GetQualityLevel());
		Assert.Same(Assets.pad, Assets.controls.GetActiveControlType());

		Game.Type("load Level1", "wait 0.1");
		Assert.NotNull(Object.FindObjectOfType<PadControls>());
		Assert.Null(Object.FindObjectOfType<SingleTouchControls>());
		Assert.True(SoundManager.script.GetIsMuted());
		Assert.Equal((quality + 1) % QualitySettings.names.Length, QualityManager.script.Level);

		// A second Mute click toggles the sound back on.
		Game.Type("load Menu", "wait 0.1", "click Settings", "click Mute");
		Assert.Equal(1f, AudioListener.volume);
	}
}
