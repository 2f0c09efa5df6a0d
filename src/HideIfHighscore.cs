/*
 * When its state controller shows it, deactivates its own GameObject if the highscore rules report
 * a new highscore; OnValidate finds the rules in the scene when none are set.
 */
using UnityEngine;
using UnityEngine.UI;

public class HideIfHighscore : StateControllerConnection {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private RulesSinglePlayerWithHighscore _rules;
		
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
	}
	
	protected override void Show() {
		base.Show();
		if(_rules.IsNewHighscore()) {
			// Nothing here turns the object back on afterwards.
			gameObject.SetActive(false);
		}
	}
}
