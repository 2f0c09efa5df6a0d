/*
 * Component whose Start and Update are empty, so it does nothing while running.
 */
using UnityEngine;

public class SwingForce : MonoBehaviour
{
	void Start ()
	{
		
	}

	void Update ()
	{
		
	}
}
