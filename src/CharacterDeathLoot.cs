/*
 * Holds loot under a creature. The loot stays uncollectable until the parent Creature raises
 * OnDead; it then plays its first animation state and collects the child Collectable with a null
 * argument. The handler unsubscribes and clears _creature, so the removal in OnDestroy only runs
 * if the creature never died.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CharacterDeathLoot : Pauseable {

	[SerializeField]
	private Animation _animation = null;

	private Creature _creature;

	// ============================================================================================

	protected override void Start() {
		base.Start();

		_creature = GetComponentInParent<Creature>();
		_creature.OnDead += OnCreatureDead;

		// Locks the loot at start; only Collect unlocks it again.
		GetComponentInChildren<Collectable>().canBeCollected = false;
	}

	protected override void OnDestroy() {
		base.OnDestroy();

		if (_creature != null) {
			_creature.OnDead -= OnCreatureDead;
		}
	}

	// ============================================================================================
	
	private void OnCreatureDead(Creature creature, Vector2 pos) {
		_creature.OnDead -= OnCreatureDead;
		_creature = null;

		StartCoroutine(Collect());
	}

	private IEnumerator Collect() {
		// Plays whichever state is at index 0, so the clip order on the Animation matters.
		_animation.Play(_animation.GetStateAtIndex(0).name, PlayMode.StopAll);

		Collectable target = GetComponentInChildren<Collectable>();

		target.canBeCollected = true;
		target.Collect(null);

		yield return null;
	}

}
