/*
 * Every 1.5 s within reach and territory, jumps with 1150 upward force and a sideways push scaled
 * by GetDeltaXToOrigin, showing the wind-up from 1.0 s.
 */
using UnityEngine;

public class AIKangoroo : AITemplate {

	private float _timeSinceLastBurst;

	// ============================================================================================

	protected override void UpdateWhileAlive() {
		base.UpdateWhileAlive();

		if (!isWithinReach || !isWithinTerritory) {
			return;
		}

		_timeSinceLastBurst += deltaTime;

		if (_timeSinceLastBurst > 1.0f) {
			ReadyToAttack();
		}
		if (_timeSinceLastBurst >= 1.5f) {
			DoneAttacking();
			
			if (IsGrounded(Vector2.zero, -1.0f)) {
				// The negations cancel, so the x force is 100 times GetDeltaXToOrigin: a value of
				// 3 gives +300.
				float burstSpeed = 100.0f * -GetDeltaXToOrigin();
				thisRigidbody.AddForce(new Vector2(-burstSpeed, 1150.0f), ForceMode2D.Force);
			}

			_timeSinceLastBurst -= 1.5f;
		}
	}

	// ============================================================================================

}
