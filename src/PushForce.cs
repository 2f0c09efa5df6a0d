/*
 * On a collision with another rigidbody, works out a push from this body's last stored velocity
 * and from how directly it was heading at the target. ResolveCollision then adds the force after a
 * physics step, notifies any PushForceReceiver, and fires a hit effect reused at the first
 * contact. Subclasses extend ResolveCollision.
 */
using UnityEngine;
using System.Collections;

public class PushForce : MonoBehaviour
{
	[SerializeField] private Rigidbody2D _thisRigidbody;
	
	public float multiplier=1;
	public bool useCollisionAngle=true;
	[Range(0,1)] public float magnitudeRatio=0.5f;

	[SerializeField] private HitEffect _hitEffect;
	private HitEffect _hitEffectInstance;

	public Color color;
	
	public bool cancelsOthers;

	/// <summary>
	/// Set in FixedUpdate, so it holds the velocity from before the collision was resolved.
	/// </summary>
	private Vector2 _lastVelocity=Vector2.zero;

	void OnValidate()
	{
		if(_thisRigidbody==null)
			_thisRigidbody=GetComponent<Rigidbody2D>();
	}

	void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.rigidbody==null)
			return;

		// No push goes into objects marked CancelPushForce, or into objects whose PushForce has
		// cancelsOthers set.
		if(coll.gameObject.GetComponent<CancelPushForce>()!=null)
			return;

		PushForce pushForce=coll.gameObject.GetComponent<PushForce>();
		if(pushForce!=null && pushForce.cancelsOthers)
		{
			return;
		}
	
		
		float angle_to_target=MathUtils.GetAngleToTargetInDegrees(_thisRigidbody.position, coll.rigidbody.position, false); //angle to target = angle at which should be push
		float angle_from_velocity=MathUtils.GetAngleToTargetInDegrees(Vector2.zero, _lastVelocity, false);//angle from movement = angle at which move this is comming
		
		
		float angle_distance=Mathf.Abs(Mathf.DeltaAngle(angle_to_target,angle_from_velocity));
		// Heading straight at the target gives ratio 1, 90 degrees off gives 0.5, and moving
		// directly away gives 0.
		float angle_ratio=1-(1f/180f)*angle_distance;

		// Blends the real speed with a fixed speed of 20 by magnitudeRatio. For example, speed 10
		// at ratio 0.5 gives (5+10)*70=1050, before the multiplier and angle factor.
		float ratio_force=(_lastVelocity.magnitude*magnitudeRatio+20*(1-magnitudeRatio))*70*multiplier*(useCollisionAngle?angle_ratio:1);
		float max_force=_lastVelocity.magnitude*70*multiplier*(useCollisionAngle?angle_ratio:1);


		float dir=_lastVelocity.x<0? -1:1;
		// max_force uses only the real speed, and the ratio saturates at 2000. Speed 20 head-on
		// with multiplier 1 gives 1400, which is 0.7.
		float ratio=0.0005f*max_force;
		if(ratio>1)
			ratio=1;
		
		ResolveCollision(coll, angle_to_target, ratio_force, ratio, dir);
	}

	void FixedUpdate()
	{
		_lastVelocity=_thisRigidbody.velocity;
	}
	
	protected virtual void ResolveCollision(Collision2D coll, float angle, float force, float forceRatio, float dir)
	{	
		//prida sily 
		StartCoroutine(AddPushForce(coll, angle, force));

		//odlupne chest
		PushForceReceiver receiver=coll.gameObject.GetComponent<PushForceReceiver>();
		if(receiver!=null)
		{
			receiver.ApplyForce(angle, _lastVelocity ,force ,forceRatio);
		}

		//vizualni efekt
		if(_hitEffect!=null)
		{
			int length=coll.contacts.Length;
			if(length >0)
			{

				// The effect is created once and then moved and fired again on later hits.
				if(_hitEffectInstance==null)
				{
					_hitEffectInstance=Instantiate(_hitEffect, Vector2.zero, Quaternion.identity);
					_hitEffectInstance.color=this.color;
				}

				_hitEffectInstance.transform.position=coll.contacts[0].point;
				_hitEffectInstance.forceRatio=forceRatio;
				_hitEffectInstance.Fire();
			}
		}
	}

	private IEnumerator AddPushForce(Collision2D coll, float angle, float force)
	{
		// Waits for the next physics step before adding the force.
		yield return new WaitForFixedUpdate();
		coll.rigidbody.AddForce(MathUtils.GetForceFromAngle(angle, force));
	}
}
