/*
 * Loads the level, first routing through a control-specific intro scene when one matches and has
 * not been seen yet. In that case the real level name is stored in MainMenu.levelToLoad while the
 * loader is pointed at the intro scene.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class ButtonStartGame : UIButton
{

    public List<IntroData> _introes;


    [SerializeField]
    private ControlType _targetControls;

    [SerializeField]
    private GameSettings _settings;

    protected override void ClickAction()
    {
        SceneLoader sceneLoader = GetComponent<SceneLoader>();

        IntroData intro = GetIntro();

        // If no intro matches, or the matching one was already seen, the loader's own level loads
        // unchanged.
        if (intro != null && !intro.HasSeen)
        {
            MainMenu.levelToLoad = sceneLoader.GetLevelInfo().name;
            sceneLoader.GetLevelInfo().name = intro.scene.name;
        }
        sceneLoader.Load();
    }

    IntroData GetIntro()
    {
        // A control type set on the button overrides the player's active controls. A button bound
        // to one control type therefore finds that type's intro whatever is currently selected.
        ControlType ct = null;

        if (_targetControls != null)
		{
            ct = _targetControls;
		}
        else
		{
            ct = _settings.mainControls.GetActiveControlType();
		}

        foreach (var intro in _introes)
        {
            if (intro.UseFor(ct))
                return intro;
        }

        return null;
    }
}
