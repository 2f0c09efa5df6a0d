/*
 * Notification hint that hides itself when the character selector raises Used. It hooks the event
 * in Start and unhooks it in OnDestroy, and OnValidate finds the selector in the scene when none
 * is set.
 */
using UnityEngine;

public class VersusLevelSelectorHint : NotificationSender {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private CharacterSelector _characterSelector;
	
	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	private void OnValidate() {
		if(_characterSelector == null) {
			_characterSelector = FindObjectOfType<CharacterSelector>();
		}
	}
	
	
	protected override void Start() {
		base.Start();
		
		_characterSelector.Used += OnUsed;
	}
	
	
	private void OnDestroy() {
		_characterSelector.Used -= OnUsed;
	}
	
	
	private void OnUsed () {
		Hide();
	}
}
