/*
 * Creates a random number of seagull copies under this object, one per frame, each with this area
 * size and a random speed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SeagulSpawner : MonoBehaviour 
{
	[SerializeField]
	private Seagul _seagul;
	[SerializeField]
	private float _areaWidth;
	[SerializeField]
	private float _areaHeight;

	[SerializeField]
	private int _minAmount = 2;
	[SerializeField]
	private int _maxAmount = 4;

	private void Start()
	{
		StartCoroutine(Spawn());		
	}

	private IEnumerator Spawn()
	{
		// The integer Random.Range excludes the upper value, so the defaults 2 and 4 give 2 or 3
		// birds.
		int amount = Random.Range(_minAmount, _maxAmount);

		while(amount > 0)
		{
			Seagul newSeagul = Instantiate(_seagul);
			
			newSeagul.speed = Random.Range(1.0f, 1.5f);

			newSeagul.areaWidth = _areaWidth;
			newSeagul.areaHeight = _areaHeight;

			newSeagul.transform.SetParent(transform);
			// The fields and parent are set before activation, so the seagull's Start sees the
			// area size and its parent.
			newSeagul.gameObject.SetActive(true);
			
			amount--;
			// Waits one frame between spawns.
			yield return null;
		}
	}
}
