/*
 * Criterion that starts fulfilled and fails once the movement's Move event fires more than
 * _maxTaps times. SetRules can replace the movement with the player's. The description puts in the
 * tap limit.
 */
using UnityEngine;
using System;

public class TapCriteria : Criteria, IHaveRules
{
	[SerializeField] private ArrowMovement _arrowMovement;
	[SerializeField] private int _maxTaps=2;
	
	private int _taps;

	void OnValidate()
	{
		if(_arrowMovement==null)
			_arrowMovement=FindObjectOfType<ArrowMovement>();
	}

	protected override void Start ()
	{
		base.Start ();
		// Fulfilled from the start, so Criterias counts it as done unless too many taps follow.
		WasFulfilled();
		_arrowMovement.Move+=OnMove;
	}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		_arrowMovement.Move-=OnMove;
	}

	public void SetRules (GameRules rules)
	{
		_arrowMovement=rules.playerController.GetPlayer().movement;
	}

	public override string GetDescription ()
	{
		return base.GetDescription().Replace("[MAX_TAPS]", _maxTaps.ToString());
	}
	
	private void OnMove()
	{
		_taps++;

		// With the default of 2, the third move fails it, and each later move raises Failed again.
		if(_taps>_maxTaps)
		{
			DispatchFailed();
		}
	}
}
