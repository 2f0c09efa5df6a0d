/*
 * Plays the player's arm swing whenever ArrowMovement raises Move, and plays a celebration on
 * request. The AttackLoop clip is frozen at speed 0 and scrubbed by hand. Each swing covers 0.35
 * of the loop, centred on the ratio from the controls, and advances 2 loop lengths per second.
 */
using UnityEngine;
using System.Collections;

public class PlayerAnimation : CreatureAnimation {

	[SerializeField]
	private Animation _attackAnimation = null;

	[SerializeField]
	private Animation _celebrationAnimation = null;

	[SerializeField]
	private ArrowMovement _arrowMovement = null;

	// ============================================================================================

	protected override void OnValidate() {
		base.OnValidate();

		if (_arrowMovement == null) {
			_arrowMovement = GetComponent<ArrowMovement>();
		}

		if (_attackAnimation == null) {
			_attackAnimation = transform.Find("BodyContainer").Find("ArmContainer").GetComponent<Animation>();
		}

		if (_celebrationAnimation == null) {
			_celebrationAnimation = gameObject.GetComponent<Animation>();
		}
	}

	protected override void Start() {
		base.Start();

		// Speed 0 stops AttackLoop from advancing by itself, so only the coroutine moves it.
		_attackAnimation["AttackLoop"].speed = 0.0f;

		if (_arrowMovement != null) {
			_arrowMovement.Move += OnMove;
		}
	}

	protected override void OnDestroy() {
		base.OnDestroy();

		if (_arrowMovement != null) {
			_arrowMovement.Move -= OnMove;
		}
	}

	// ============================================================================================

	private void OnMove() {
		StartCoroutine(AttackAnimation());
	}

	private IEnumerator AttackAnimation() {
		float swingRatio = 0.35f;
		// Example: a loop ratio of 0.9 gives a swing from 0.725 to 1.075. The % 1.0 wrap shows
		// 0.725..1 and then 0..0.075, and at 2 per second the swing lasts about 0.175 s.
		float startRatio = _arrowMovement.controls.GetAttackLoopRatio() - swingRatio * 0.5f;

		float currRatio = startRatio;
		float endRatio = startRatio + swingRatio;

		while (currRatio < endRatio) {
			currRatio += deltaTime * 2.0f;
			_attackAnimation["AttackLoop"].normalizedTime = currRatio % 1.0f;
			yield return null;
		}
	}

	public void Celebrate() {
		// Stops the arm clip, then plays Celebrate on the body Animation, stopping anything else
		// it was playing.
		_attackAnimation.Stop();
		_celebrationAnimation.Play("Celebrate", PlayMode.StopAll);
	}

}
