/*
 * Tints an Image with a set colour each time its state controller shows it, but only when the
 * highscore rules report a new highscore; OnValidate fills in the rules and Image references in
 * the editor when they are left empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorIfHighscore : StateControllerConnection {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private RulesSinglePlayerWithHighscore _rules;
	
	[SerializeField]
	private Image _image;
	
	[SerializeField]
	private Color _color;
		
	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	private void OnValidate() {
		if(_rules == null) {
			_rules = FindObjectOfType<RulesSinglePlayerWithHighscore>();
		}
		
		if(_image == null) {
			_image = GetComponent<Image>();
		}
	}
	
	protected override void Show() {
		base.Show();
		// There is no else branch: without a new highscore the image keeps whatever colour it
		// already had.
		if(_rules.IsNewHighscore()) {
			_image.color = _color;
		}
	}
}
