/*
 * While the target is within reach and territory, charges horizontally at it every two seconds and
 * signals the wind-up from 1.5 s. The timer only runs during those frames, and it resets to zero
 * after each charge, dropping any overshoot.
 */
using UnityEngine;

public class AIBull : AITemplate {

	private float _timeSinceLastBurst;

	// ============================================================================================

	protected override void UpdateWhileAlive() {
		base.UpdateWhileAlive();

		if (!isWithinReach || !isWithinTerritory) {
			return;
		}

		_timeSinceLastBurst += deltaTime;

		if (_timeSinceLastBurst > 1.5f) {
			ReadyToAttack();
		}
		if (_timeSinceLastBurst > 2.0f) {
			float burstSpeed = 1500.0f * GetXDirectionToTarget();
			thisRigidbody.AddForce(new Vector2(burstSpeed, 0.0f), ForceMode2D.Force);

			DoneAttacking();
			_timeSinceLastBurst = 0.0f;
		}
	}

	// ============================================================================================

}
