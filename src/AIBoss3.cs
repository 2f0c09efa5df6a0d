/*
 * Drives a boss that spends four half-second ticks in Attack mode and then waits for two seconds.
 * On each of the first three ticks, if grounded, it leaps with 1500 upward and 500 sideways force
 * toward the target, plus a small torque in the same direction. _mode starts at its default,
 * Attack, so the boss opens with a burst.
 */
using UnityEngine;

public class AIBoss3 : AITemplate {

	private Mode _mode;
	private float _time;

	private int _attacks;

	// ============================================================================================

	protected override void Start() {
		base.Start();
	}

	protected override void UpdateWhileAlive() {
		base.UpdateWhileAlive();

		_time += deltaTime;

		// in air

		GroundingForce(40.0f);

		StayOnLand(200.0f, 0.1f, true);

		// attack

		if (_mode == Mode.Attack) {

			bool isGrounded = IsGrounded(Vector2.zero, -1.0f);

			ReadyToAttack();

			if (_time > 0.5f) {
				_time -= 0.5f;

				// The fourth tick ends the burst; ticks count even while airborne.
				if (_attacks >= 3) {
					_attacks = 0;
					_mode = Mode.Waiting;
					DoneAttacking();
				}
				else {
					_attacks++;

					if (isGrounded) {
						thisRigidbody.AddForce(new Vector2(500.0f * GetXDirectionToTarget(), 1500.0f), ForceMode2D.Force);
						thisRigidbody.AddTorque(2.0f * GetXDirectionToTarget(), ForceMode2D.Force);
					}
				}
			}
		}

		if (_mode == Mode.Waiting && _time > 2.0f) {
			_time -= 2.0f;
			_mode = Mode.Attack;
		}
	}

	// ============================================================================================

	enum Mode {
		Attack,
		Waiting
	}

}
