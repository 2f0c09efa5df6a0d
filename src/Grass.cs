/*
 * While a collider stays in the trigger, rotates the Gfx child toward a bend angle. The sign of
 * the angle depends on which side the collider is on, and its size shrinks with horizontal
 * distance. On exit, a coroutine eases the graphic back to the rotation recorded in Awake.
 */
using UnityEngine;
using System.Collections;

public class Grass : MonoBehaviour
{
	[SerializeField] private Transform _gfx;
	[SerializeField] private CircleCollider2D _collider;

	private float _originalRotation;

	private float _maxBend=45;
	private float _bendSpeed=200;
	private float _straightenSpeed=180;

	void OnValidate()
	{
		if(_gfx==null)
			_gfx=transform.Find("Gfx");
		
		if(_collider==null)
			_collider=GetComponent<CircleCollider2D>();
	}
	
	void Awake ()
	{
		_originalRotation=_gfx.localRotation.eulerAngles.z;
	}
	void OnTriggerStay2D(Collider2D collider)
	{
		// Stops any straightening coroutine so it does not fight the bend.
		StopAllCoroutines();
		
		float direction=collider.transform.position.x-transform.position.x;
		
		Vector3 rotation=_gfx.localRotation.eulerAngles;
		
		// Distance 0 gives ratio 1 and a full 45-degree bend, 1.5 units gives 0.5 and 22.5
		// degrees, and 3 units gives 0.
		float ratio=1-((1f/3f)*Mathf.Abs(transform.position.x-collider.transform.position.x));
		
		if(ratio>1)
			ratio=1;
		
		if(direction<0)
		{
			rotation.z=Mathf.MoveTowardsAngle(rotation.z,_originalRotation-_maxBend*ratio,_bendSpeed*Time.deltaTime);
		}
		else
		{
			rotation.z=Mathf.MoveTowardsAngle(rotation.z,_originalRotation+_maxBend*ratio,_bendSpeed*Time.deltaTime);
		}
		
		_gfx.localRotation=Quaternion.Euler(rotation);
	}
	
	void OnTriggerExit2D(Collider2D collider)
	{
		StartCoroutine(MoveBackUp());
	}
	
	private IEnumerator MoveBackUp()
	{
		Vector3 rotation=_gfx.localRotation.eulerAngles;
		
		// MoveTowardsAngle returns the exact target once it is within one step, so the equality
		// test ends the loop.
		while(rotation.z.Equals(_originalRotation)==false)
		{
			rotation.z=Mathf.MoveTowardsAngle(rotation.z ,_originalRotation,_straightenSpeed*Time.deltaTime);
			_gfx.localRotation=Quaternion.Euler(rotation);
			
			yield return null;
		}
	}
}
