/*
 * Drives a boss that makes two grounded lunges a second apart, then fires its cannon and pauses
 * for only 0.2 s before the next cycle. A single _modeTime clock is shared by both phases and
 * carried over by subtraction. It starts at 1.0, so the wind-up and first lunge come at once. On
 * death the cannon is stopped.
 */
using UnityEngine;

public class AIBoss4 : AITemplate {

	private Mode _mode;
	private float _modeTime = 1.0f;

	private int _attacks = 0;

	[SerializeField]
	private BossCannon _cannon = null;

	// ============================================================================================

	protected override void Start() {
		base.Start();
	}

	protected override void Died(Vector2 pos) {
		base.Died(pos);

		_cannon.Stop();
	}

	protected override void OnDestroy() {
		base.OnDestroy();
	}

	protected override void UpdateWhileAlive() {
		base.UpdateWhileAlive();

		// in air

		GroundingForce(40.0f);

		StayOnLand(200.0f, 0.1f, true);

		// attack

		if (_mode == Mode.Moving) {

			_modeTime += deltaTime;

			bool isGrounded = IsGrounded(Vector2.zero, -1.0f);

			if (_modeTime > 0.5f) {
				ReadyToAttack();
			}

			if (_modeTime > 1.0f) {
				_modeTime--;

				// An airborne tick is skipped without counting, so the cannon fires on the first
				// tick after two grounded lunges.
				if (_attacks >= 2) {
					_attacks = 0;
					DoneAttacking();
					_cannon.Fire();
					_mode = Mode.Waiting;
				}
				else if (isGrounded) {
					_attacks++;

					thisRigidbody.AddForce(new Vector2(1000.0f * GetXDirectionToTarget(), 400.0f), ForceMode2D.Force);
				}
			}
		}

		// wait

		if (_mode == Mode.Waiting) {

			_modeTime += deltaTime;

			StayOnLand(250.0f, 0.1f, true);

			if (_modeTime > 0.2f) {
				_modeTime -= 0.2f;
				_mode = Mode.Moving;
			}
		}
	}

	// ============================================================================================

	enum Mode {
		Moving,
		Waiting
	}

}
