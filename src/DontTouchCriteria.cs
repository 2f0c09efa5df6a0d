/*
 * Finds the scene's PlayerController in the editor and holds a list of objects. Its Start and
 * OnDestroy only call the base versions.
 */
using UnityEngine;
using System.Collections.Generic;

public class DontTouchCriteria : Criteria
{
	[SerializeField] private PlayerController _playerController;
	[SerializeField] private List<GameObject> _dontTouchList;

	void OnValidate()
	{
		if(_playerController==null)
			_playerController=FindObjectOfType<PlayerController>();
	}

	protected override void Start ()
	{
		base.Start ();
	}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();
	}
}
