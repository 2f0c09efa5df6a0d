/*
 * Every two seconds within reach and territory, lunges sideways in alternating directions no
 * matter where the target is, with a small upward push when grounded.
 */
using UnityEngine;

public class AICrocodile : AITemplate {

	/// <summary>
	/// Starting at 0.75 brings the first wind-up after 0.75 s and the first lunge after 1.25 s.
	/// </summary>
	private float _timeSinceLastBurst = 0.75f;
	private int _bursts;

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
		if (_timeSinceLastBurst >= 2.0f) {
			_bursts++;

			DoneAttacking();

			if (IsGrounded(Vector2.zero, -1.0f)) {
				// _bursts is 1 on the first lunge, so odd counts push toward negative x and even
				// counts toward positive x.
				thisRigidbody.AddForce(new Vector2(1400 * (_bursts % 2 == 0 ? 1 : -1), 100.0f), ForceMode2D.Force);
			}

			_timeSinceLastBurst -= 2.0f;
		}
	}

	// ============================================================================================

}
