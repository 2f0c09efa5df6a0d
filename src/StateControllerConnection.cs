/*
 * Base for objects that react to the UI state. It subscribes in Start, checks the current state
 * immediately, and calls Show or Hide only when visibility flips, as tracked in _isVisible.
 */
using UnityEngine;

public class StateControllerConnection : MonoBehaviour
{
    [EnumFlag] public StateController.UIState showWhen;

	private bool _isVisible;
    protected virtual void Start()
    {
        StateController.script.OnStateChange += ChangeState;
        ChangeState(StateController.script.GetState());
    }

    protected virtual void OnDestroy()
    {
        StateController.script.OnStateChange -= ChangeState;
    }

    private void ChangeState(StateController.UIState state)
    {
        if(ShouldShow(state))
        {
			if(!_isVisible)
			{
				_isVisible = true;
				Show();
			}
        }else
        {
			if(_isVisible)
			{
				_isVisible = false;
				Hide();
			}
        }
    }

    private bool ShouldShow(StateController.UIState state)
    {
        // All of the state's bits must be in showWhen. With showWhen set to MAIN_MENU|SETTINGS,
        // the object shows for either state but not for IN_GAME.
        return (showWhen & state) == state;
    }

    protected virtual void Show()
    {
    }

    protected virtual void Hide()
    {

    }
}
