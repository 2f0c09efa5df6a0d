/*
 * Base for a level goal. Subclasses call WasFulfilled or DispatchFailed, which store the state and
 * raise Fulfilled or Failed. GetDescription returns the serialized text, and subclasses replace
 * placeholders in it.
 */
using UnityEngine;
using System;

public class Criteria : MonoBehaviour
{
	[SerializeField] private string _descrition="Insert descrition";

	public Action<Criteria> Failed=(Criteria a)=>{};
	public Action<Criteria> Fulfilled=(Criteria a)=>{};

	private bool _fulfilled;

	protected virtual void Start()
	{
		
	}

	protected virtual void OnDestroy()
	{
	
	}

	public virtual string GetDescription()
	{
		return _descrition;
	}

	protected void WasFulfilled()
	{
		_fulfilled=true;
		Fulfilled(this);
	}

	public bool IsFulfilled()
	{
		return _fulfilled;
	}

	protected void DispatchFailed()
	{
		_fulfilled=false;
		Failed(this);
	}
}
