/*
 * Overlay that lets the player pick a character skin from a grid of child buttons. At Start it
 * colours the buttons in a checkerboard, hooks their WasSelected event and selects the one whose
 * skin is active in the SkinCollection. Picking a new button fires OnCharacterSelected, makes its
 * skin active and deselects the previous one, while picking the already selected button dismisses
 * the overlay.
 */
using UnityEngine;
using DG.Tweening;
using System;

public class CharacterSelectorOverlay : Overlay {

	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private ButtonCharacter[] buttons;

	[SerializeField]
	private SkinCollection _skins;
	
	[SerializeField]
	private Color _color1;
	
	[SerializeField]
	private Color _color2;
	
	private ButtonCharacter _oldSelected;
	
	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	public Action OnCharacterSelected = () => {};
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	private void OnValidate () {
		buttons = GetComponentsInChildren<ButtonCharacter>();
	}
	
	
	protected override void Awake() {
		base.Awake();
	}
	
	
	protected override void Start() {
		base.Start();
		
		OddmanSkin currentSkin = _skins.ActiveSkin as OddmanSkin;
		int ittr = 0;
		int xPos = 0;
		foreach(ButtonCharacter button in buttons) {
			button.WasSelected += OnWasSelect;
			// Checkerboard over groups of four: with xPos 0 the odd buttons (1, 3) get _color1,
			// and with xPos 1 the even ones (4, 6) do, so neighbouring groups alternate.
			bool flip = ittr % 2 == ((xPos % 2 == 0) ? 1 : 0);
			button.SetBackgroundColor(flip ? _color1 : _color2);
			
			if(button.skin == currentSkin) {
				button.Select();
			}
			
			ittr ++;
			if(ittr >= 4) {
				ittr = 0;
				xPos ++;
			}
		}
	}
	
	
	public override void OnDestroy() {
		base.OnDestroy();
		foreach(ButtonCharacter button in buttons) {
			button.WasSelected -= OnWasSelect;
		}
	}
	
	
	private void OnWasSelect(ButtonCharacter button) {
		// _oldSelected is the last picked button, and picking it again closes the overlay instead
		// of reselecting it.
		if(button == _oldSelected) {
			GetComponent<Overlay>().Dismiss();
			return;
		}
		
		// Listeners run before ActiveSkin changes, so they still see the old skin.
		OnCharacterSelected();
		_skins.ActiveSkin = button.skin;
		
		if(_oldSelected != null) {
			_oldSelected.Deselect();
		}
		
		_oldSelected = button;
	}
}
