/*
 * Drives a boss that alternates between a waiting pause and a burst of lunges, opening each burst
 * with a shockwave. One _time clock runs in both modes and is carried over by subtraction. After
 * more than a second of Waiting, it fires a shockwave of strength 2200 and radius 10 and switches
 * to Attack. From then on, every 0.35 s it lunges toward the target if grounded, and after three
 * ticks it returns to Waiting. The shockwave visuals live in a container detached from the boss in
 * Start and destroyed with it in OnDestroy.
 */
using UnityEngine;

public class AIBoss2 : AITemplate {

	private Mode _mode = Mode.Waiting;

	private float _time;

	private int _attacks;

	[Header("Shockwave")]
	[SerializeField]
	private LayerMask _shockwaveLayer = 0;
	[SerializeField]
	private Transform _shockwaveContainer = null;
	[SerializeField]
	private Animation _animationShockwave = null;
	[SerializeField]
	private ParticleSystem _particlesShockwave = null;
	[SerializeField]
	private AudioSource _shockwaveSound = null;

	// ============================================================================================

	protected override void Awake() {
		base.Awake();
	}

	protected override void Start() {
		base.Start();

		_shockwaveContainer.parent = null;
	}

	protected override void OnDestroy() {
		base.OnDestroy();

		if (_shockwaveContainer != null) {
			Destroy(_shockwaveContainer.gameObject);
		}
	}

	protected override void UpdateWhileAlive() {
		base.UpdateWhileAlive();

		_time += deltaTime;

		// in air

		GroundingForce(40.0f);

		StayOnLand(50.0f, 0.3f, true);

		// attack

		if (_mode == Mode.Attack) {

			bool isGrounded = IsGrounded(Vector2.zero, -1.0f);

			// The wind-up signal is sent on every frame of Attack mode, not only before a lunge.
			ReadyToAttack();

			if (_time > 0.35f) {
				_time -= 0.35f;

				// Ticks count even when the boss is airborne, so a burst always lasts four ticks
				// (about 1.4 s), however many lunges actually happen.
				if (_attacks >= 3) {
					_attacks = 0;
					_mode = Mode.Waiting;
					DoneAttacking();
				}
				else {
					_attacks++;

					if (isGrounded) {
						thisRigidbody.AddForce(new Vector2(800.0f * GetXDirectionToTarget(), 400.0f), ForceMode2D.Force);
					}
				}
			}
		}

		if (_mode == Mode.Waiting && _time > 1.0f) {
			_time--;
			_mode = Mode.Attack;

			Shockwave(2200.0f, 10.0f);
		}
	}

	// ============================================================================================

	enum Mode {
		Attack,
		Waiting
	}

	// ============================================================================================

	private void Shockwave(float strength, float radius) {
		// The container is moved to the boss first because it is no longer parented to it.
		_shockwaveContainer.transform.position = transform.position;

		_animationShockwave.Play("Shockwave");
		_particlesShockwave.Play();
		_shockwaveSound.Play();

		ExplosionForce(strength, radius, _shockwaveLayer);
	}

}
