/*
 * Shared circular mask: dist is the radius from this transform to an edge marker, measured in the
 * editor, and the methods test or scale 2D positions against that radius.
 */
using UnityEngine;

public class MaskContainer : StaticInstance<MaskContainer> {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private Transform _edge;
	
	public float dist;
	
	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	private void OnValidate () {
		if(_edge != null) {
			// Computed only in OnValidate, so moving the edge at runtime does not change dist.
			dist = Vector2.Distance(transform.position, _edge.position);
		}
	}
	
	
	public bool IsInsideMask(Transform target) {
		return Vector2.Distance(transform.position, target.position) < dist;
	}
	
	
	public float RatioToEdge(Vector2 pos) {
		// Example: with dist 4, a point 2 away gives 0.5, while a point 5 away gives 1.25, which
		// is reset to 0.
		float value = (1f/dist) * Vector2.Distance(transform.position, pos);
		if(value > 1) {
			value = 0;
		}
		return value;
	}
}
