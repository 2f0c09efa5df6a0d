/*
 * Fulfilled once every listed Creature has died. Start subscribes to each target and copies the
 * list. The serialized list stays whole for the description, while the copy shrinks as targets
 * die.
 */
using UnityEngine;
using System.Collections.Generic;

public class CriteriaKill : Criteria
{
	[SerializeField] private List<Creature> _targets;
	
	private List<Creature> _targetsClone;

	protected override void Start ()
	{
		base.Start();

		_targetsClone=new List<Creature>();

		foreach(Creature creature in _targets)
		{
			creature.OnDead+=OnDead;
			_targetsClone.Add(creature);
		}
	}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();

		foreach(Creature creature in _targetsClone)
		{
			creature.OnDead-=OnDead;
		}
	}

	public override string GetDescription ()
	{
		// Expects at least one target; the first target's name fills the placeholder.
		return base.GetDescription().Replace("[GO_NAME]",_targets[0].name);
	}

	private void OnDead(Creature creature, Vector2 pos)
	{
		// Unsubscribing here keeps OnDestroy from unsubscribing a dead target a second time.
		creature.OnDead-=OnDead;
		_targetsClone.Remove(creature);

		if(_targetsClone.Count==0)
		{
			WasFulfilled();
		}
	}
}
