/*
 * Drives the main menu: when the logo's Done event fires it switches the state controller to
 * MAIN_MENU, and it intercepts clicks on the listed scene-loader buttons. On such a click the
 * button's own destination is kept in the static levelToLoad, and the loader's level name is
 * swapped for the controls intro scene, or for the versus intro when the loader comes from the
 * second list. Subscriptions made in Start are undone in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainMenu : MonoBehaviour {

	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------

	[SerializeField]
	private Breaker _logo;

	[SerializeField]
	private Animation _flyAnimation;

	/** All the button actions the first time should go to the control intro. */
	[SerializeField]
	private List<SceneLoader> _buttonsThatShouldRedirectToControlsIntro;

	/** All the button actions the first time should go to the control intro versus. */
	[SerializeField]
	private List<SceneLoader> _buttonsThatShouldRedirectToControlsVersusIntro;

	[SerializeField]
	private IntroData _controlsIntroScene;

	[SerializeField]
	private IntroData _controlsIntroSceneVersus;

	/// <summary>
	/// Static, so the stored name outlives this menu object and its scene.
	/// </summary>
	public static string levelToLoad;

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------

	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------

	private void Start () {
		_logo.Done += OnLogoDone;
		foreach (SceneLoader loader in _buttonsThatShouldRedirectToControlsIntro) {
			loader.GetComponent<ButtonBase>().OnClickAllowed += OnButtonClick;
		}
		foreach (SceneLoader loader in _buttonsThatShouldRedirectToControlsVersusIntro) {
			loader.GetComponent<ButtonBase>().OnClickAllowed += OnButtonClick;
		}
	}

	private void OnButtonClick(ButtonBase button) {
		SceneLoader loader = button.GetComponent<SceneLoader>();
		// Read before the name is overwritten below; read afterwards, it would hold the intro
		// scene's name instead.
		levelToLoad = loader.GetLevelInfo().name;

		if(_buttonsThatShouldRedirectToControlsIntro.Contains(loader)) {
			loader.GetLevelInfo().name = _controlsIntroScene.scene.name;
		}
		else {
			// Any loader not in the first list came from the versus list, since only those two
			// lists are hooked.
			loader.GetLevelInfo().name = _controlsIntroSceneVersus.scene.name;
		}
	}

	private void OnDestroy() {
		_logo.Done -= OnLogoDone;
		foreach (SceneLoader loader in _buttonsThatShouldRedirectToControlsIntro) {
			loader.GetComponent<ButtonBase>().OnClickAllowed -= OnButtonClick;
		}
		foreach (SceneLoader loader in _buttonsThatShouldRedirectToControlsVersusIntro) {
			loader.GetComponent<ButtonBase>().OnClickAllowed -= OnButtonClick;
		}
	}

	private void OnLogoDone () {
		StaticInstance<StateController>.script.ChangeState(StateController.UIState.MAIN_MENU, true);
	}
}
