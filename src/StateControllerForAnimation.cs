/*
 * Plays the Animation component while the UI state matches showWhen, and stops it once the state
 * no longer matches.
 */
using UnityEngine;

public class StateControllerForAnimation : StateControllerConnection
{
    [SerializeField] private Animation _animation;

    private void OnValidate()
    {
		if ( _animation == null ) 
		{
			_animation = GetComponent<Animation>();
		}
    }

	protected override void Show ()
	{
		base.Show();
        _animation.Play();
    }

	protected override void Hide ()
	{
		base.Hide();
        _animation.Stop();

    }
}
