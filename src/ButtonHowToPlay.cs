/*
 * Opens the how-to-play intro that matches the active control type. It first stores the current
 * scene in MainMenu.levelToLoad and then lets the base class load the scene.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class ButtonHowToPlay : ButtonLoadScene
{
    [SerializeField]
    private List<IntroData> _introes;

    [SerializeField]
    private GameSettings _settings;

    protected override void ClickAction()
    {
        MainMenu.levelToLoad = SceneManager.GetActiveScene().name;
        // Points the loader at the intro scene instead of its own level. This assumes GetIntro
        // finds a matching intro.
        GetComponent<SceneLoader>().GetLevelInfo().name = GetIntro().scene.name;
        base.ClickAction();
    }

    /// <summary>
    /// Returns the first intro in list order whose UseFor accepts the control type, or null if none
    /// does.
    /// </summary>
    IntroData GetIntro()
    {
        ControlType ct = _settings.mainControls.GetActiveControlType();

        foreach (var intro in _introes)
		{
            if(intro.UseFor(ct))
                return intro;
		}

        return null;
    }
}
