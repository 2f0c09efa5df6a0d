/*
 * Plays named clips on the reward background's Animation component.
 */
using UnityEngine;

public class OverlayRewardBackground : MonoBehaviour {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------

	[SerializeField]
	private Animation _animation;

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	public void Play() {
		// Clips are matched by name, so the Animation must hold clips named exactly "Open" and
		// "Iddle".
		_animation.Play("Open");
	}
	
	public void PlayIddleState() {
		_animation.Play("Iddle");
	}
}
