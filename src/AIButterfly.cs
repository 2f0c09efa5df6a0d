/*
 * While the target is within reach and territory, the butterfly calls GroundingForce with -70 and
 * drifts toward the target whenever it is more than 5 units away. Every 3 s it dashes sideways at
 * the target with 1200 force, and the wind-up is shown from 2.5 s.
 */
using UnityEngine;

public class AIButterfly : AITemplate {

	private float _timeSinceLastBurst;

	// ============================================================================================

	protected override void UpdateWhileAlive() {
		base.UpdateWhileAlive();

		if (!isWithinReach || !isWithinTerritory) {
			return;
		}

		_timeSinceLastBurst += deltaTime;

		GroundingForce(-70.0f);
		StayOnLand(2.0f, 0.0f, false);

		float dist = GetDistToTarget();

		if (dist > 5.0f) {
			thisRigidbody.AddForce(new Vector2(GetXDirectionToTarget() * 20.0f, 0.0f), ForceMode2D.Force);
		}

		if (_timeSinceLastBurst > 2.5f) {
			ReadyToAttack();
		}
		if (_timeSinceLastBurst > 3.0f) {
			float burstSpeed = 1200.0f * GetXDirectionToTarget();
			thisRigidbody.AddForce(new Vector2(burstSpeed, 0.0f), ForceMode2D.Force);

			DoneAttacking();
			// Subtracting keeps the overshoot, so the three-second rhythm doesn't drift with frame
			// times.
			_timeSinceLastBurst -= 3.0f;
		}
	}

	// ============================================================================================

}
