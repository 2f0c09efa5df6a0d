/*
 * Drives a boss that, in its Moving phase, lunges toward the target once every 1.5 seconds while
 * grounded. After three lunges it pauses for about a second in a Waiting phase and, at that
 * switch, teleports to a far surface point if teleporting is still allowed. A single _modeTime
 * clock is shared by both phases and carried over by subtraction, so leftover time flows into the
 * next phase. Standing over danger or near the arena edge triggers one emergency teleport, which
 * also turns off the teleport at the end of each attack cycle. Teleport spots come from ground
 * raycasts sampled every unit of x from -30 to 29 and scored by their distance to the nearest
 * point to avoid.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class AIBoss1 : AITemplate {

	/// <summary>
	/// _mode starts at its default, Moving, and _modeTime starts at 1.0, so the wind-up signal
	/// comes at once and the first lunge about half a second later.
	/// </summary>
	private Mode _mode;
	private float _modeTime = 1.0f;

	private int _attacks = 0;

	[SerializeField]
	private ParticleSystem _teleportParticles = null;
	[SerializeField]
	private AudioSource _teleportSound = null;
	[SerializeField]
	private Animation _teleportAnimation = null;

	/// <summary>
	/// Counts emergency teleports; the check below allows one only while this is zero or less, so
	/// at most one emergency teleport happens per boss.
	/// </summary>
	private int _teleportsMade = 0;

	/// <summary>
	/// Cleared by the emergency teleport; after that, finishing an attack cycle no longer
	/// teleports.
	/// </summary>
	private bool _canTeleport = true;

	// ============================================================================================

	protected override void Start() {
		base.Start();

		// Detached so the particles stay where the teleport happened while the boss moves on;
		// since they no longer die with their parent, OnDestroy removes them.
		_teleportParticles.transform.parent = null;
	}

	protected override void OnDestroy() {
		base.OnDestroy();

		if (_teleportParticles != null) {
			Destroy(_teleportParticles.gameObject);
		}
	}

	protected override void UpdateWhileAlive() {
		base.UpdateWhileAlive();

		// in air

		GroundingForce(40.0f);

		// attack

		if (_mode == Mode.Moving) {

			_modeTime += deltaTime;

			bool isGrounded = IsGrounded(Vector2.zero, -1.0f);

			if (isGrounded) {
				StayOnLand(40.0f, 0.1f, true);
			}

			// From 1.0 s into each 1.5 s cycle the wind-up is signalled, so it covers the last
			// half second before each lunge.
			if (_modeTime > 1.0f) {
				ReadyToAttack();
			}

			if (_modeTime > 1.5f) {
				// Subtracting instead of resetting keeps the overshoot: a clock of 1.52 carries
				// 0.02 into the next cycle.
				_modeTime -= 1.5f;

				// The tick after three lunges ends the cycle instead of lunging; a tick while
				// airborne neither lunges nor counts, so the cycle waits another 1.5 s.
				if (_attacks >= 3) {
					_attacks = 0;
					DoneAttacking();
					_mode = Mode.Waiting;

					if (_canTeleport) {
						Teleport();
					}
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

			// Waiting presses the boss down with 250 every frame, while Moving uses 40 and only
			// when grounded.
			StayOnLand(250.0f, 0.1f, true);

			if (_modeTime > 1.0f) {
				// Subtracting one second leaves a small remainder, so Moving restarts near zero
				// and the next wind-up comes about a second later.
				_modeTime--;
				_mode = Mode.Moving;
			}
		}

		// teleport

		bool teleportFromDanger = IsOverDanger(Vector2.zero, 4.0f);
		bool isNearArenaEdge = StaticInstance<MaskContainer>.script.RatioToEdge(thisRigidbody.position) > 0.9f;

		if (teleportFromDanger || isNearArenaEdge) {

			if (_teleportsMade <= 0) {
				_teleportsMade++;

				Teleport();

				// The attack cycle restarts in Moving with the clock at 0.5, giving the next
				// wind-up after about half a second and the next lunge a second later.
				_attacks = 0;
				_mode = Mode.Moving;
				_modeTime = 0.5f;
				DoneAttacking();
				_canTeleport = false;
				_teleportAnimation.gameObject.SetActive(false);
			}
		}
	}

	// ============================================================================================

	enum Mode {
		Moving,
		Waiting
	}

	// ============================================================================================

	private void Teleport() {
		StartCoroutine(TeleportCoroutine());
	}

	private IEnumerator TeleportCoroutine() {
		// Places the boss 7 units above the chosen surface point and starts the effects there;
		// velocity, spin and rotation are cleared one frame later, after the yield.
		Vector2 newPos = FindNewTeleportSpot();

		thisRigidbody.position = newPos + new Vector2(0.0f, 7.0f);

		_teleportParticles.Play();
		_teleportSound.Play();
		_teleportAnimation.Play("Teleport", PlayMode.StopAll);

		// The particles are moved by hand because they were detached from the boss in Start.
		_teleportParticles.transform.position = thisRigidbody.position;

		yield return null;

		thisRigidbody.velocity = Vector2.zero;
		thisRigidbody.angularVelocity = 0.0f;
		thisRigidbody.rotation = 0.0f;
	}

	/// <summary>
	/// Picks the sampled surface point whose distance to the nearest avoided point is largest. For
	/// example, a point 3 units from the target and 10 from everything else scores 3. If no ground
	/// was hit, the list is empty and the current position is returned.
	/// </summary>
	private Vector2 FindNewTeleportSpot() {
		// find all surface points

		List<Vector2> allSurfacePositions = FindSurfacePositions();

		// find min and max x pos

		Vector2 minXPos = GetMinXPos(allSurfacePositions);
		// Including the leftmost and rightmost samples pushes the pick away from both ends of the
		// sampled ground.
		Vector2 maxXPos = GetMaxXPos(allSurfacePositions);


		// find out how to stay away from moving positions

		List<Vector2> awayFromPositions = new List<Vector2>();
		awayFromPositions.Add(minXPos);
		awayFromPositions.Add(maxXPos);
		awayFromPositions.Add(targetRigidbody.position);
		// The boss's own position is included too, so the pick also moves away from where it
		// stands.
		awayFromPositions.Add(thisRigidbody.position);

		// now find out how to stay away from as many as possible


		float maxDist = float.MinValue;
		Vector2 bestSurfacePos = thisRigidbody.position;

		foreach (Vector2 surfacePos in allSurfacePositions) {

			float dist = GetMinDist(surfacePos, awayFromPositions);

			if (dist > maxDist) {
				maxDist = dist;
				bestSurfacePos = surfacePos;
			}

		}

		return bestSurfacePos;
	}

	/// <summary>
	/// Returns the point with the smallest x, keeping the first one on ties; an empty list gives
	/// Vector2.zero.
	/// </summary>
	private Vector2 GetMinXPos(List<Vector2> allPositions) {
		float minX = float.MaxValue;
		Vector2 best = Vector2.zero;

		foreach(Vector2 pos in allPositions) {
			if (pos.x < minX) {
				minX = pos.x;
				best = pos;
			}
		}

		return best;
	}

	/// <summary>
	/// Mirror of GetMinXPos for the largest x; an empty list also gives Vector2.zero.
	/// </summary>
	private Vector2 GetMaxXPos(List<Vector2> allPositions) {
		float maxX = float.MinValue;
		Vector2 best = Vector2.zero;

		foreach (Vector2 pos in allPositions) {
			if (pos.x > maxX) {
				maxX = pos.x;
				best = pos;
			}
		}

		return best;
	}

	/// <summary>
	/// Returns float.MaxValue for an empty list; FindNewTeleportSpot always passes four points.
	/// </summary>
	private float GetMinDist(Vector2 pos, List<Vector2> awayFromPositions) {
		float min = float.MaxValue;
	
		foreach(Vector2 awayPos in awayFromPositions) {
			float dist = Vector2.Distance(pos, awayPos);
			
			if (dist < min) {
				min = dist;
			}
		}

		return min;
	}

	/// <summary>
	/// Casts down from y = 10 at x = 0, -1, ..., -29 and then at 0, 1, ..., 29. The hit at x = 0
	/// can therefore appear twice, which doesn't change the strict max-min pick.
	/// </summary>
	private List<Vector2> FindSurfacePositions() {
		float stepX = 1.0f;

		List<Vector2> allSurfacePositions = new List<Vector2>();

		Vector2 pos = Vector2.zero;
		pos.y = 10.0f;

		while (pos.x > -30.0f) {
			// Only columns where GetGroundHit reports a collider add a point.
			RaycastHit2D hit = GetGroundHit(pos, float.MaxValue);

			if (hit.collider != null) {
				allSurfacePositions.Add(hit.point);
			}

			pos.x -= stepX;
		}

		pos.x = 0.0f;

		while (pos.x < 30.0f) {
			RaycastHit2D hit = GetGroundHit(pos, float.MaxValue);

			if (hit.collider != null) {
				allSurfacePositions.Add(hit.point);
			}

			pos.x += stepX;
		}

		return allSurfacePositions;
	}

}
