/*
 * Exposes three public actions for an award reveal: shaking the shared 2D camera through its shake
 * plugin, and unlocking or relocking every LockedEffect in a serialized list.
 */
using UnityEngine;

public class AwardRevealAnimation : MonoBehaviour {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	
	[SerializeField]
	private LockedEffect[] _lockedEffects;
	
	
	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	
	public void Shake() {
		// Does nothing when there is no Camera2D instance or it has no Camera2DShake plugin, so
		// the reveal still runs in scenes without a shaking camera.
		Camera2D cam = Camera2D.script;
		if(cam != null) {
			Camera2DShake shake = cam.GetPlugin<Camera2DShake>();
			if(shake != null) {
				shake.Shake();
			}
		}
	}
	
	
	public void UnlockLockedEffects() {
		// Unlocks the effects in array order; LockLockedEffects does the reverse operation on the
		// same array.
		foreach(LockedEffect lockedEffect in _lockedEffects) {
			lockedEffect.Unlock();
		}
	}
	
	
	public void LockLockedEffects() {
		foreach(LockedEffect lockedEffect in _lockedEffects) {
			lockedEffect.Lock();
		}
	}
}
