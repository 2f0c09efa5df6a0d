/*
 * Draws a rope between two transforms with a LineRenderer. Start sets the point count from the
 * joint distance and tiles the texture along it. Each LateUpdate places the points on the straight
 * line between the ends and lowers inner points by a sag that is largest at the middle.
 */
using UnityEngine;

public class Rope : MonoBehaviour 
{
	public Transform start;
	public Transform end;
	public DistanceJoint2D joint;

	[SerializeField]
	private LineRenderer _line;

	private Material _material;

	public bool linear;

	private void OnValidate()
	{
	
		if (_line == null)
		{
			_line = GetComponent<LineRenderer>();
		}

	}
	


	private void Start()
	{
		// Uses a copy of the material so changing the texture scale does not affect other
		// renderers that share it.
		_material = Object.Instantiate(_line.material);
		_line.material = _material;
		float dist = joint.distance;
		int numOfSegments = 2;	
		
		if(linear == false)
		{
			// Four points per unit of joint distance, and never fewer than the two ends. Example:
			// distance 2.5 gives 10 points. Linear ropes use only the two ends.
			numOfSegments = Mathf.Max(2, Mathf.RoundToInt(dist * 4));
		}

		_line.positionCount = numOfSegments;
		
		// Repeats the texture about once per line width along the rope. Example: distance 3 and
		// width 0.5 give 6 repeats.
		_material.SetTextureScale("_MainTex", new Vector2(Mathf.RoundToInt(dist / _line.startWidth), 1.0f));
	}

	private void LateUpdate()
	{
		int positions = _line.positionCount;
		Vector3 startPos = start.transform.position;
		Vector3 endPos = end.transform.position;
		
		// Every point is drawn at z -1, whatever z the ends have.
		startPos.z = -1.0f;
		endPos.z = -1.0f;
		
		for (int i = 0; i < positions; i++)
		{
			float periodic = (1.0f / (positions - 1)) * i;

			Vector3 lerped = Vector3.Lerp(startPos, endPos, periodic);

			// inverse is 0 at both ends and 1 at the middle. With only two points nothing sags, so
			// the rope is straight.
			float inverse = 1.0f - Mathf.Abs((0.5f - periodic) * 2.0f);
			// The sag is at most one unit, whatever the rope's length or the joint's slack.
			Vector3 mod = new Vector3(0.0f, -1.0f * Penner.SineEaseOut(inverse, 0.0f, 1.0f, 1.0f), 0.0f);

            _line.SetPosition(i, lerped + mod);
		}
	}
}
