/*
 * Tutorial step that completes itself once _time seconds have passed after activation.
 * Deactivating stops the countdown.
 */
using UnityEngine;
using System.Collections;

public class HowToPlayTimed : HowToPlayStep
{
	[SerializeField] private float _time=3;

	void Start ()
	{
		
	}
	
	public override void ActivateStep()
	{
		base.ActivateStep();
		StartCoroutine(CompleteStepIn(_time));
	}
	
	public override void DeactivateStep()
	{
		base.DeactivateStep();
		StopAllCoroutines();
	}

	private IEnumerator CompleteStepIn(float time)
	{
		while(true)
		{
			time-=Time.deltaTime;
			yield return null;
			// The check runs after the yield, so at least one frame passes even when _time is
			// zero.
			if(time<=0)
				break;
		}
		StepCompleted();
	}
}
