using UnityEngine;

/// <summary>
/// AI behaviour template
/// </summary>
public class AITemplate : Creature {

	#region --Inspector--

	[Header("Rigidbodies")]
	[SerializeField]
	protected Rigidbody2D targetRigidbody;
	[Header("Territory")]
	public float territory = 20;
	protected bool isWithinTerritory;
	protected bool wasEverWithinTerritory;
	[Header("Reach")]
	[SerializeField]private SpriteRenderer _debugActiveGfx;
	public float reach = 20;
    protected bool isWithinReach;
    protected bool wasEverWithinReach;
    protected Vector2 startPosition;
    public CreatureSpeech speech;
    bool _aboutToAttackFired;
    float _stayOnLandTime;
	[Header("Stats")]
	[SerializeField]private Stat _enemiesKilled;
	/// <summary>
	/// Empty default delegates let the events be invoked with no subscribers.
	/// </summary>
	public System.Action AboutToAttack = () => {};
	public System.Action DidAttack = () => {};
	#endregion


	#region --Init--

	protected override void OnValidate () {
		base.OnValidate();

        if (speech == null) {
           speech = GetComponentInChildren<CreatureSpeech>();
        }
	}

	protected override void Awake () {
		base.Awake();
        // The spawn point is taken in Awake, before anything can move the body.
        startPosition = thisRigidbody.position;
	}
	protected override void Start () {
		base.Start();

		if (!targetRigidbody) {
			// When no target is assigned, an object tagged Player must exist.
			targetRigidbody = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
		}
	}
	#endregion


	#region --Loop--

	protected override void UpdateWhileAlive () {
		base.UpdateWhileAlive();

		// This accumulator is used up by StayOnLand in steps of one interval.
		_stayOnLandTime += deltaTime;

		// A target whose rigidbody is not simulated counts as outside both territory and reach.
		// Territory is measured from the spawn point to this bot, not to the target.
		var newIsWithinTerritory = targetRigidbody.simulated && GetDistToOrigin() <= territory;

		// Events fire only when the state changes. The flag is updated afterwards, so the handlers
		// still see the previous value.
		if (!isWithinTerritory && newIsWithinTerritory) {
			EnteredTerritory();
		} else if (isWithinTerritory && !newIsWithinTerritory) {
			LeftTerritory();
		}

		isWithinTerritory = newIsWithinTerritory;

		// A one-way latch that is never cleared.
		if (!wasEverWithinTerritory && isWithinTerritory) {
			wasEverWithinTerritory = true;
        }        

        // Reach, unlike territory, is measured from this bot to the target.
        var newIsWithinReach = targetRigidbody.simulated && GetDistToTarget() <= reach;

		if (!isWithinReach && newIsWithinReach) {
			EnteredReach();
		} else if (isWithinReach && !newIsWithinReach) {
			LeftReach();
		}

		isWithinReach = newIsWithinReach;

		if (!wasEverWithinReach && isWithinReach) {
			wasEverWithinReach = true;
        }
	}

	protected override void Died (Vector2 pos) {
		base.Died(pos);

		// The stat is optional.
		if(_enemiesKilled != null){
			_enemiesKilled.Add(1);
		}
	}
	#endregion


	#region --Methods--

	/// <summary>
	/// Notify that the target got in line of sight.
	/// Similar to "Did Notice Player" event.
	/// </summary>
	protected virtual void EnteredReach () {
        if (speech != null) {
            speech.Show();
        }
    }

	/// <summary>
	/// Notify that the target left the line of sight
	/// </summary>
	protected virtual void LeftReach () {}

	/// <summary>
	/// Notify that this bot is now within his territory,
	/// which means it MUST return if it goes beyond
	/// </summary>
	protected virtual void EnteredTerritory () {}

	/// <summary>
	/// Notify that this bot is no longer within his territory
	/// </summary>
	protected virtual void LeftTerritory () {
        if (speech != null) {
            speech.Hide();
        }                
    }

	/// <summary>
	/// Gets the absolute distance from the spawn point to the
	/// current position
	/// </summary>
	protected float GetDistToOrigin () {
		return Vector2.Distance(startPosition, thisRigidbody.position);
	}

	/// <summary>
	/// Gets the X distance from the spawn point to the
	/// current position
	/// </summary>
	protected float GetDeltaXToOrigin () {
		// Positive when the spawn point lies to the right of the current position.
		return startPosition.x - thisRigidbody.position.x;
	}

	/// <summary>
	/// Gets the Y distance from the spawn point to the
	/// current position
	/// </summary>
	protected float GetDeltaYToOrigin () {
		return startPosition.y - thisRigidbody.position.y;
	}
	
	/// <summary>
	/// Gets the absolute distance from the bot to the
	/// target
	/// </summary>
	protected float GetDistToTarget () {
		return Vector2.Distance(targetRigidbody.position, thisRigidbody.position);
	}

	/// <summary>
	/// check if the target is in left or right direction
	/// </summary>
	public float GetXDirectionToTarget () {
		// A target at exactly the same x counts as being to the right (1).
		return targetRigidbody.position.x < thisRigidbody.position.x ? -1 : 1;
	}

	public float GetXDirectionToOrigin () {
		return startPosition.x < thisRigidbody.position.x ? -1 : 1;
	}

	/// <summary>
	/// Call when the AI is done preparing the attack and the target
	/// is intended to get damage now.
	/// </summary>
	protected void ReadyToAttack () {
		// AboutToAttack fires at most once until DoneAttacking resets the flag. Repeated calls in
		// between do nothing.
		if (_aboutToAttackFired) { return; }
		_aboutToAttackFired = true;
		AboutToAttack();
	}

	/// <summary>
	/// Call when the AI is done inflicting damage to the target.
	/// </summary>
	protected void DoneAttacking () {
		// Does nothing unless ReadyToAttack fired first, so DidAttack always follows a matching
		// AboutToAttack.
		if (!_aboutToAttackFired) { return; }
		_aboutToAttackFired = false;
		DidAttack();
	}

	/// <summary>
	/// Apply an explosion-like force to all such objects around it
	/// in the given radius.
	/// </summary>
	protected void ExplosionForce (float strength, float radius, LayerMask mask) {
		var cols = Physics2D.OverlapCircleAll(thisRigidbody.position, radius, mask);
		foreach (var col in cols) {
            // don't affect ourselves and any object without rigidbody
            if (col.attachedRigidbody == thisRigidbody || col.attachedRigidbody == null) 
                continue;

			// calculate force path
			var angle = MathUtils.GetAngleToTargetInDegrees(
				thisRigidbody.position,
				col.attachedRigidbody.position
			);

			// calculate a factor based on distance
			// values increase as it gets closer to the origin
			var dist = Vector2.Distance(thisRigidbody.position, col.attachedRigidbody.position);
			// Falls off linearly from 1 at the centre to 0 at the edge of the radius. For example,
			// with radius 4 and distance 1 the factor is 1 - 0.25 = 0.75.
			var distFactor = 1 - (1f/radius * dist);

			// aggregate both factors to affect the pushing power
			col.attachedRigidbody.AddForce(
				MathUtils.GetForceFromAngle(angle, strength * distFactor)
			);
		}
	}

	/// <summary>
	/// If grounded, force the creature down the land, which usually
	/// means the ground.
	/// </summary>
	protected void GroundingForce (float power) {
		var hit = GetGroundHit();
        if (hit.collider == null) return;
		// Pushes into the surface along the opposite of the ground normal.
		thisRigidbody.AddForce(hit.normal * -power);
	}

	/// <summary>
	/// Given a desired radius, it tries to stay that far from the ground. 
	/// </summary>
	protected void StayOnLand (float force, float interval= 0.1f, bool mustBeGrounded = true) {

		if(_stayOnLandTime< interval){
			return;
		}

		// Subtracting instead of resetting keeps the leftover time. With an interval of 0.1 and
		// 0.13 accumulated, 0.03 carries over to the next check.
		_stayOnLandTime-= interval;

		if(mustBeGrounded && !IsGrounded()){
			return;
		}

		var rayLength = float.MaxValue;

		var leftHit = GetGroundHit(new Vector2(4,0), rayLength);
		if(leftHit.collider ==null){
		    var leftAngle =Mathf.Atan2(leftHit.normal.y, leftHit.normal.x) * Mathf.Rad2Deg + 180;
		    ApplyMoveForce(leftAngle,force);
		    return;
		}

		var rightHit = GetGroundHit(new Vector2(-4,0), rayLength);

		if(rightHit.collider ==null){
		    var rightAngle =Mathf.Atan2(rightHit.normal.y, rightHit.normal.x) * Mathf.Rad2Deg ;
		    ApplyMoveForce(rightAngle,force);
		}
		
	}

    protected void ApplyMoveForce(float angle, float power) {

        var force = MathUtils.GetForceFromAngle(angle, power);
        thisRigidbody.AddForce(force);
        // The spin is a tenth of the horizontal force, so a force of 10 along x gives a torque of
        // 1.
        thisRigidbody.AddTorque(force.x*0.1f);
    }
	#endregion
}
