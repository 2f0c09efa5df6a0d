/*
 * Resolves its overlay when the game ends by hooking the GameRules GameOver event in Start and
 * unhooking it in OnDestroy; OnValidate finds the rules in the scene when none are assigned.
 */
using UnityEngine;

public class EndGameOverlayResolver : OverlayResolver {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private GameRules _rules;

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------

	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected override void OnValidate() {
		base.OnValidate();
		if(_rules == null) {
			_rules = FindObjectOfType<GameRules>();
		}
	}
	
	
	protected override void Start() {
		base.Start();
		// _rules must be assigned before Start, and OnValidate only fills it in within the editor.
		_rules.GameOver += OnGameOver;
	}
	
	
	protected override void OnDestroy() {
		base.OnDestroy();
		_rules.GameOver -= OnGameOver;
	}
	
	
	private void OnGameOver() {
		Resolve();
	}
}
