/*
 * Runs a fly through a repeating cycle of three modes while the target is within reach and
 * territory. Waiting lasts two seconds. Flicking then sets a goal 6 units higher; for 1.7 s it
 * pushes upward once per 0.2 s flick while below that goal, levelling itself with a clamped
 * torque, and for the last 0.3 s it signals the wind-up. Moving lasts one frame: it dashes toward
 * the target and returns to Waiting. _accumulatedMoveTime starts at 2.0, so the first climb begins
 * at once.
 */
using UnityEngine;

public class AIFly : AITemplate {

	[Header("Keep level")]
	public float 	maxCorrectionForce = 100.0f;
	public float	maxVelocity = 100.0f;
	public float	force = 1.0f;

	private Mode	_mode = Mode.Waiting;

	private float	_accumulatedFlickTime;
	private float	_accumulatedMoveTime = 2.0f;

	private float	_flickInterval = 0.2f;

	private Vector2	_startFlyPos;

	[SerializeField]
	private Animation _flyAnimation = null;

	// ============================================================================================

	protected override void UpdateWhileAlive() {
		base.UpdateWhileAlive();

		if (!isWithinReach || !isWithinTerritory) {
			return;
		}

		Move();
	}

	// ============================================================================================

	enum Mode {
		Moving,
		Flicking,
		Waiting
	}

	// ============================================================================================

	private void Move() {
		_accumulatedMoveTime += deltaTime;

		if (_mode == Mode.Waiting) {

			if (_accumulatedMoveTime >= 2.0f) {
				_accumulatedMoveTime -= 2.0f;

				_mode = Mode.Flicking;

				_startFlyPos = thisRigidbody.position + new Vector2(0.0f, 6.0f);
			}
		}
		else if (_mode == Mode.Flicking) {

			KeepLevel();

			_accumulatedFlickTime += deltaTime;

			// When the fly is at or above the goal, the flick timer isn't reduced, so a push comes
			// on the first frame it drops below; the wing clip restarts every frame until then.
			if (_accumulatedMoveTime <= 1.7f) {
				
				if (_accumulatedFlickTime >= _flickInterval) {

					float deltaYToStartFlyPos = GetDeltaYToStartFlyPos();
					if (deltaYToStartFlyPos > 0.0f) {
						_accumulatedFlickTime -= _flickInterval;

						thisRigidbody.AddForce(Vector2.up * 350.0f);
					}

					_flyAnimation.Play("Wings", PlayMode.StopAll);
				}
			}
			else {
				ReadyToAttack();
			}

			if (_accumulatedMoveTime >= 2.0f) {
				_accumulatedMoveTime -= 2.0f;

				// Reset so the next climb's flick timing starts from zero.
				_accumulatedFlickTime = 0.0f;
				_mode = Mode.Moving;
			}
		}
		else {
			DoneAttacking();

			float angleToTargetInDegrees = MathUtils.GetAngleToTargetInDegrees(thisRigidbody.position, targetRigidbody.position);

			// A force of 1400 along the angle from the fly to the target, applied in a single
			// frame.
			thisRigidbody.AddForce(MathUtils.GetForceFromAngle(angleToTargetInDegrees, 1400.0f));

			_mode = Mode.Waiting;
		}
	}

	/// <summary>
	/// Applies a restoring torque proportional to the rotation's signed offset from 0 (DeltaAngle
	/// gives -180..180). The torque is clamped to ±maxCorrectionForce and only added while the spin
	/// in that direction is below maxVelocity. For example, a rotation of 350 gives an offset of
	/// -10 and, with a force of 1, a torque of +10.
	/// </summary>
	private void KeepLevel() {
		float deltaAngle = Mathf.DeltaAngle(0.0f, thisRigidbody.rotation);

		float torque = deltaAngle * -force;

		if (torque > maxCorrectionForce) {
			torque = maxCorrectionForce;
		}
		else if (torque < -maxCorrectionForce) {
			torque = -maxCorrectionForce;
		}

		if (torque > 0.0f) {
			if (thisRigidbody.angularVelocity < maxVelocity) {
				thisRigidbody.AddTorque(torque);
			}
		}
		else if (torque < 0.0f && thisRigidbody.angularVelocity > -maxVelocity) {
			
			thisRigidbody.AddTorque(torque);
		}
	}

	private float GetDeltaYToStartFlyPos() {
		return _startFlyPos.y - thisRigidbody.position.y;
	}

}
