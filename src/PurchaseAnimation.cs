using System;
using UnityEngine;

/// <summary>
/// Plays the default clip of the Animation on its object and raises Done when the clip has run
/// its length, or at once when there is no clip.
/// </summary>
public class PurchaseAnimation : MonoBehaviour {

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------

	public Action Done = () => {};

	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	public void Play() {
		Animation anim = GetComponent<Animation>();
		if(anim == null || anim.clip == null) {
			Done();
			return;
		}

		anim.Play();
		// Found by name.
		Invoke("AnimationDone", anim.clip.length);
	}


	private void AnimationDone() {
		Done();
	}
}
