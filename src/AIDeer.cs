/*
 * Every 1.5 s within reach and territory, hops toward the target with 600 sideways and 700 upward
 * force if grounded; the wind-up is shown from 1.0 s.
 */
using UnityEngine;

public class AIDeer : AITemplate {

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
			if (IsGrounded(Vector2.zero, -1.0f)) {
				// The two negations cancel, so the applied x force has the same sign as
				// GetXDirectionToTarget: a direction of 1 gives +600.
				float burstSpeed = 600.0f * -GetXDirectionToTarget();
				thisRigidbody.AddForce(new Vector2(-burstSpeed, 700.0f), ForceMode2D.Force);
			}

			DoneAttacking();
			_timeSinceLastBurst -= 1.5f;
		}
	}

	// ============================================================================================

}
