/*
 * Reward overlay for a new character that, one frame after Start, clears the IsNew flag of the
 * skin the collection reports as new.
 */
using UnityEngine;
using System.Collections;

public class OverlayNewCharacter : OverlayReward {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private SkinCollection _collection;

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected override void Start () {
		base.Start();
		StartCoroutine(SetAsNoLongerNew());
	}
	
	
	private IEnumerator SetAsNoLongerNew() {
		// Waits one frame, so during the overlay's first frame the skin still reads as new.
		yield return null;
		Skin skin = _collection.GetNewPart();
		// When there is no new skin, there is nothing to clear.
		if(skin != null) {
			skin.IsNew = false;
		}
	}
}
