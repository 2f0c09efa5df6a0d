/*
 * Empty marker component; PushForce ignores collisions with objects that carry it.
 */
using UnityEngine;

public class CancelPushForce : MonoBehaviour
{
	void Start ()
	{
		
	}

	void Update ()
	{
		
	}
}
