/*
 * Links an enemy's AI to its attack animation: AboutToAttack plays the Attack clip and DidAttack
 * plays Rest. Start subscribes and then calls DidAttack once, so the enemy begins at rest.
 * OnDestroy unsubscribes. A missing _attack animation skips both clips.
 */
using UnityEngine;

public class EnemyAnimation : CreatureAnimation {

	[SerializeField]
	private Animation _attack = null;

	[SerializeField]
	private AITemplate _aiTemplate = null;

	// ============================================================================================

	protected override void OnValidate() {
		base.OnValidate();

		if (_aiTemplate == null) {
			_aiTemplate = GetComponent<AITemplate>();
		}
	}

	protected override void Start() {
		base.Start();

		_aiTemplate.AboutToAttack	+=	OnAboutToAttack;
		_aiTemplate.DidAttack		+=	DidAttack;

		DidAttack();
	}

	protected override void OnDestroy() {
		base.OnDestroy();

		_aiTemplate.AboutToAttack	-=	OnAboutToAttack;
		_aiTemplate.DidAttack		-=	DidAttack;
	}

	// ============================================================================================

	private void OnAboutToAttack() {
		if (_attack != null) {
			_attack.Play("Attack", PlayMode.StopAll);
		}
	}

	private void DidAttack() {
		if (_attack != null) {
			_attack.Play("Rest", PlayMode.StopAll);
		}
	}

}
