/*
 * Level-selector creature that waits 2 to 3 seconds at a time. Each wait has about a 70 percent
 * chance of starting with a random horizontal push of up to 300 in either direction.
 */
using UnityEngine;
using System.Collections;

public class LevelSeletorAI : Creature
{
	
	protected override void Start ()
	{
		base.Start();
		StartCoroutine(Move());
	}

	IEnumerator Move()
	{
		while(true)
		{
			if(Random.value>0.3f)
			{
				thisRigidbody.AddForce(new Vector2(Random.Range(-300f,300f),0));
				yield return new WaitForSeconds(Random.Range(2f, 3f));
			}
			else
			{
				yield return new WaitForSeconds(Random.Range(2f, 3f));
			}
		}
	}


}
