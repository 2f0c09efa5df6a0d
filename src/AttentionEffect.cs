/*
 * Pulses an object's scale while unpaused. |sin(totalTime·_speed)| is eased with BackEaseOut and
 * used to blend between the start scale and the start scale plus _amount in x and y.
 * AnimationExplode shakes the 2D camera through its shake plugin.
 */
using UnityEngine;

public class AttentionEffect : Pauseable {

	[SerializeField]
	private float		_amount = 1.0f;
	[SerializeField]
	private float		_speed = 1.0f;

	private Vector3		_startScale;
	private Vector3		_scaleAmount;

	// ============================================================================================

	protected override void Start() {
		base.Start();

		// Captured in Start, so the pulse is relative to the scale the object had then.
		_startScale = transform.localScale;
		_scaleAmount = new Vector3(_amount, _amount, 0f);
	}

	protected override void UpdateWithPause() {
		float absSinus = Mathf.Abs(Mathf.Sin(totalTime * _speed));
		// Vector3.Lerp clamps its factor to 0..1, so any value the easing returns outside that
		// range is cut off.
		float penner = Penner.BackEaseOut(absSinus, 0.0f, 1.0f, 1.0f);

		// The pulse scales x and y only; z keeps its start scale.
		transform.localScale = Vector3.Lerp(_startScale, _startScale + _scaleAmount, penner);
	}

	// ============================================================================================

	public void AnimationExplode() {
		Camera2D.script.GetPlugin<Camera2DShake>().Shake();
	}

}
