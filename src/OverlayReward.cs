/*
 * Overlay that, on Open, starts the first clip of its reveal animation and the background's open
 * animation after the base opening.
 */
using UnityEngine;

public class OverlayReward : Overlay {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private OverlayRewardBackground _background;
	
	[SerializeField]
	private Animation _revealAnimation;

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	public override void Open() {
		base.Open();
		
		// Plays the clip at index 0, so the reveal clip must come first on the Animation
		// component.
		_revealAnimation.Play(_revealAnimation.GetStateAtIndex(0).name, PlayMode.StopAll);
		_background.Play();
	}
}
