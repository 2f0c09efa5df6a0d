/*
 * Gathers every Criteria on this object and combines their results. Any single failure is passed
 * straight on as Failed. Fulfilled is raised only when some criterion reports success and all of
 * them are then fulfilled, so it can fire more than once. The list is filled in the editor by
 * OnValidate, so Start uses the serialized array.
 */
using UnityEngine;
using System;

public class Criterias : MonoBehaviour
{

	[SerializeField] private Criteria[] _list;

	public Action Failed=()=>{};
	public Action Fulfilled=()=>{};

	void OnValidate()
	{
		_list=GetComponents<Criteria>();
	}

	void Start ()
	{
		foreach(Criteria criteria in _list)
		{
			criteria.Failed+=OnFailed;
			criteria.Fulfilled+=OnFulfilled;

		}
	}
	
	void OnDestroy()
	{
		foreach(Criteria criteria in _list)
		{
			criteria.Failed-=OnFailed;
			criteria.Fulfilled-=OnFulfilled;
			
		}	
	}

	public Criteria[] GetList()
	{
		return _list;
	}

	private void OnFailed(Criteria criteria)
	{
		Failed();
	}

	private void OnFulfilled(Criteria criteria)
	{
		// Criteria that start fulfilled, such as TapCriteria, count as done here until they fail.
		if(IsAllFulfilled())
			Fulfilled();
	}

	private bool IsAllFulfilled()
	{
		Debug.Log("IsAllFulfilled();");

		foreach(Criteria criteria in _list)
		{
			Debug.Log(criteria.GetType()+" - "+criteria.IsFulfilled());

			if(!criteria.IsFulfilled())
				return false;
		}

		Debug.Log("All fulfilled");
		return true;
	}
}
