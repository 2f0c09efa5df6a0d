/*
 * Animates a creature's body and eyes. Each frame, the body's Look clip is scrubbed to face the
 * closest other creature, adjusted for the creature's own rotation. The eyes blink every 2 to 4
 * seconds, and a hit blink plays on collisions with a rigidbody while this body moves faster than
 * 2 units per second. Look's speed is set to 0 in Start, so only normalizedTime moves it. Missing
 * references are filled from the hierarchy in OnValidate.
 */
using UnityEngine;

public class CreatureAnimation : Pauseable {

	[SerializeField]
	private Rigidbody2D _thisRigidbody = null;

	[SerializeField]
	private Animation _bodyAnimation = null;
	[SerializeField]
	private Animation _eyeAnimation = null;

	private float _timeToBlink;

	// ============================================================================================

	protected virtual void OnValidate() {
		if (_thisRigidbody == null) {
			_thisRigidbody = GetComponent<Rigidbody2D>();
		}

		if (_bodyAnimation == null) {
			_bodyAnimation = gameObject.GetComponent<Animation>();
		}

		if (_eyeAnimation == null) {
			// Expects a BodyContainer child holding a FaceContainer; if either is missing, Find
			// returns null and the next call throws.
			_eyeAnimation = transform.Find("BodyContainer").Find("FaceContainer").GetComponent<Animation>();
		}
	}

	protected override void Start() {
		base.Start();
		
		_timeToBlink = GetTimeToBlink();

		_bodyAnimation["Look"].speed = 0.0f;
	}

	protected override void OnDestroy() {
		base.OnDestroy();
	}

	protected override void UpdateWithPause() {
		base.UpdateWithPause();

		Creature closestCreature = Creature.GetClosestCreature(transform.position, gameObject);

		if (closestCreature != null) {
			LookAt(closestCreature.transform);
		}

		_timeToBlink -= deltaTime;
		if (_timeToBlink <= 0.0f) {
			// Each blink draws a new random wait for the next one.
			_timeToBlink = GetTimeToBlink();

			DoBlink();
		}
	}

	// ============================================================================================

	private void OnCollisionEnter2D(Collision2D coll) {
		// Collisions with objects that have no rigidbody don't trigger a hit blink.
		if (coll.rigidbody == null) {
			return;
		}

		float speed = _thisRigidbody.velocity.magnitude;

		if (speed > 2.0f) {
			DoHitBlink();
		}
	}

	private void DoBlink() {
		_eyeAnimation.Play("Blink", PlayMode.StopAll);
	}

	private void DoHitBlink() {
		_eyeAnimation.Play("HitBlink", PlayMode.StopAll);
	}

	private float GetTimeToBlink() {
		// The float overload of Random.Range includes both ends.
		return Random.Range(2.0f, 4.0f);
	}

	private void LookAt(Transform target) {
		if (_bodyAnimation == null) {
			return;
		}

		float angleToCreature = MathUtils.GetAngleToTargetInDegrees(transform.position, target.position, true);
		// 0.0027777778 is 1/360, turning degrees into a fraction of the loop. The angle is
		// inverted, the own rotation is added and the sum is wrapped: an angle of 90 with no
		// rotation gives 0.75.
		float ratioToCreature = 1.0f - 0.0027777778f * angleToCreature;
		float rotationRatio = GetRotationRatio();
		float ratio = (ratioToCreature + rotationRatio) % 1.0f;

		_bodyAnimation["Look"].normalizedTime = ratio;
	}

	private float GetRotationRatio() {
		// eulerAngles.z already lies in 0..360, so the result lies in 0..1.
		return 0.0027777778f * (transform.rotation.eulerAngles.z % 360.0f);
	}

}
