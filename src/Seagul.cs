/*
 * Moves a bird toward a target transform that jumps to a random spot in an area centred on the
 * parent, every 4 to 20 seconds. It uses the pausable deltaTime.
 */
using UnityEngine;

public class Seagul : Pauseable 
{
	public Transform target;
	public float areaWidth;
	public float areaHeight;
	private float _moveTargetTime = 0.0f;

	public float speed = 1.0f;

	protected override void Start()
	{
		base.Start();
		// Moved under the bird's parent so the target does not follow the bird and shares the
		// area's local frame. Because it is no longer a child, OnDestroy removes it by hand.
		target.transform.SetParent(transform.parent);

		// Starts inside the area, which is centred on the parent.
		transform.localPosition = GetRandomTargetPosition();

		PickNewTarget();
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (target != null)
		{
			Destroy(target.gameObject);
		}
	}

	private void PickNewTarget()
	{
		_moveTargetTime = GetTimeToMoveTarget();
		target.localPosition = GetRandomTargetPosition();
	}

	protected override void UpdateWithPause()
	{
		base.UpdateWithPause();
		
		_moveTargetTime -= deltaTime; 
		if(_moveTargetTime <= 0.0f)
		{
			PickNewTarget();
		}

		// MoveTowards never overshoots; speed is in units per second.
		transform.position = Vector2.MoveTowards(transform.position, target.position, speed * deltaTime);
	}

	private float GetTimeToMoveTarget()
	{
		return Random.Range(4.0f, 20.0f);
	}

	private Vector2 GetRandomTargetPosition()
	{
		// Each axis falls in [-size/2, size/2]; for example width 10 gives x from -5 to 5.
		return new Vector2(Random.Range(0.0f, areaWidth) - areaWidth * 0.5f, Random.Range(0.0f, areaHeight) - areaHeight * 0.5f);
	}
}
