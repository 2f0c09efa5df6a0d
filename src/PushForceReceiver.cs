/*
 * Receives pushes from PushForce. Each ApplyForce breaks off one random EatEffectBreakOff from the
 * list and then raises ForceReceived. The piece is damaged by 1000 and flung along the push angle
 * with extra upward force and a random spin. Picked pieces are removed from the list, so each one
 * breaks off only once. Once the list is empty, a push only raises the event.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PushForceReceiver : MonoBehaviour
{
	[SerializeField] private List<EatEffectBreakOff> _targets;

	public Action<float, Vector2, float, float> ForceReceived=(float angle, Vector2 velocity, float force, float forceRatio)=>{};

	[HideInInspector] public Transform originalParent;
	
	void OnValidate()
	{
		if(originalParent==null)
			originalParent=transform.parent;
	}

	public void ApplyForce(float angle, Vector2 velocity, float force, float forceRatio)
	{
		BreakOffEffect(angle);
		ForceReceived(angle ,velocity, force, forceRatio);
	}
	
	private void BreakOffEffect(float angle)
	{
		int numberOfOptions=_targets.Count;
		
		if(numberOfOptions<=0)
			return;
		
		int index=UnityEngine.Random.Range(0,numberOfOptions);
		
		EatEffectBreakOff pickedBreakOff=_targets[index];
		pickedBreakOff.DealDamage(1000);
		
		// Each target is expected to have a Rigidbody2D.
		Rigidbody2D pickedBreakOffBody=pickedBreakOff.GetComponent<Rigidbody2D>();
		
		pickedBreakOffBody.AddForce(MathUtils.GetForceFromAngle(angle, 700)+new Vector2(0,500));
		pickedBreakOffBody.AddTorque(UnityEngine.Random.Range(-200f,200f));
		
		
		_targets.Remove(pickedBreakOff);
	}
}
