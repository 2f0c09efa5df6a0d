/*
 * While the target is within reach and territory, alternates between waiting and walking toward
 * it, for waitTime and moveTime respectively. The wind-up is shown from half the wait. Walking
 * pushes with forceX only while grounded and below maxVelocityX horizontally. _mode starts at its
 * default, Moving, and the timer carries any overshoot across switches.
 */
using UnityEngine;

public class AIGirafe : AITemplate {

	private Mode	_mode;

	public float	maxVelocityX = 100.0f;
	public float	forceX = 20.0f;

	public float	moveTime = 1.0f;
	public float	waitTime = 1.0f;

	private float	_accumulatedTime;

	// ============================================================================================

	protected override void UpdateWhileAlive() {
		base.UpdateWhileAlive();

		if (!isWithinReach || !isWithinTerritory) {
			return;
		}

		_accumulatedTime += deltaTime;

		if (_mode == Mode.Waiting) {

			if (_accumulatedTime > waitTime * 0.5f) {
				ReadyToAttack();
			}

			if (_accumulatedTime >= waitTime) {
				_accumulatedTime -= waitTime;
				DoneAttacking();

				_mode = Mode.Moving;
			}
		}
		else {
			if (Mathf.Abs(thisRigidbody.velocity.x) < maxVelocityX && IsGrounded(Vector2.zero, -1.0f)) {
				float addForceX = forceX * GetXDirectionToTarget();

				thisRigidbody.AddForce(new Vector2(addForceX, 0.0f));
			}

			if (_accumulatedTime >= moveTime) {
				_accumulatedTime -= moveTime;

				_mode = Mode.Waiting;
			}
		}
	}

	// ============================================================================================

	enum Mode {
		Moving,
		Waiting
	}

}
