/*
 * Once the target has ever been within reach, and while it is within territory, hops in the +x
 * direction every 0.8 s when grounded, using 600 sideways and 500 upward force. The wind-up signal
 * is sent on every frame from 0.2 s into each interval.
 */
using UnityEngine;

public class AIElephant : AITemplate {

	private float _timeSinceLastBurst;

	private float _interval = 0.8f;
	private float _speedX = 600.0f;

	// ============================================================================================

	protected override void UpdateWhileAlive() {
		base.UpdateWhileAlive();

		if (!isWithinTerritory || !wasEverWithinReach) {
			return;
		}

		_timeSinceLastBurst += deltaTime;

		if (_timeSinceLastBurst > 0.2f) {
			ReadyToAttack();
		}

		if (_timeSinceLastBurst >= _interval) {
			if (IsGrounded(Vector2.zero, -1.0f)) {
				thisRigidbody.AddForce(new Vector2(_speedX, 500.0f), ForceMode2D.Force);
			}

			_timeSinceLastBurst -= _interval;
		}
	}

	// ============================================================================================

}
