/*
 * Tutorial step that completes after three player moves. While the step is active, each Move event
 * counts down and plays the optional count animation and sound. At zero it calls StepCompleted.
 * Deactivating the step unsubscribes.
 */
using UnityEngine;

public class HowToPlaySwipe : HowToPlayStep
{
	[SerializeField] private Animation _countAnination;
	[SerializeField] private RandomSound _soundCount;
	
	private int _moves=3;

	void Start ()
	{
		
	}
	
	public override void ActivateStep()
	{
		base.ActivateStep();
		playerController.GetPlayer().movement.Move+=OnMove;
	}
	
	public override void DeactivateStep()
	{
		base.DeactivateStep();
		playerController.GetPlayer().movement.Move-=OnMove;
	}

	private void OnMove()
	{
		_moves--;
	
		if(_countAnination!=null)
			_countAnination.Play(PlayMode.StopAll);
		
		if(_soundCount!=null)
			_soundCount.Play(false);
		
		if(_moves==0)
		{
			StepCompleted();
		}
	}
}
