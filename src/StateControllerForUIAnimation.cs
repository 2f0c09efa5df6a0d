/*
 * Drives a show-hide UI animation from the UI state, calling Show or Hide with false and 0
 * whenever visibility changes. The animation is taken from this object if left unassigned.
 */
using UnityEngine;

public class StateControllerForUIAnimation : StateControllerConnection
{
    [SerializeField] private UIShowHideAnimation _animation;

    private void OnValidate()
    {
        if ( _animation == null ) 
        {
            _animation = GetComponent<UIShowHideAnimation>();
        }
    }

    protected override void Show ()
    {
        base.Show();
        _animation.Show(false, 0);
    }

    protected override void Hide ()
    {
        base.Hide();
        _animation.Hide(false, 0);
    }
}
