/*
 * Shows a versus player's score as a row of marks, one for each point needed to win. Start hides
 * the prefabs and the star, then clones a background and a hidden line for each point. Each score
 * update activates the earned lines with a bounce. SetPlayer fades the background to the player's
 * colour, and SetInFront toggles the star.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;

public class VersusScoreUpdater : ScoreUpdater {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[EnumFlag]
	public CornerTouch.Type useWith;
	
	[HideInInspector]
	public RulesVersus rules;
	
	[SerializeField]
	private UnityEngine.UI.Image _background;
	
	[SerializeField]
	private Transform _prefabLineBackground;
	
	[SerializeField]
	private Transform _prefabLine;
	
	[SerializeField]
	private GameObject _star;
	
	private List<Transform> _scoreLines;

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected override void OnValidate() {
		base.OnValidate();
	}
	
	
	protected override void Start() {
		base.Start();
		
		_star.SetActive(false);
		
		_prefabLineBackground.gameObject.SetActive(false);
		_prefabLine.gameObject.SetActive(false);
		BuildScoreLines();
	}
	
	
	private void BuildScoreLines() {
		_scoreLines = new List<Transform>();
		
		int scoreToWin = rules.GetScoreToWin();
		Vector2 posOffset = new Vector2(0,0);
		// Corners flagged as right build the row leftward: with 3 points from a right corner, the
		// marks sit at x 0, -20 and -40.
		float xDirection = ((useWith & CornerTouch.Type.UpperRight) == CornerTouch.Type.UpperRight
			|| (useWith & CornerTouch.Type.LowerRight) == CornerTouch.Type.LowerRight) ? -1f : 1f;
		
		for(int i=0; i<scoreToWin; i++) {
			// Background:
			Transform bg = Instantiate(_prefabLineBackground);
			bg.SetParent(transform, false);
			bg.localPosition = posOffset;
			bg.gameObject.SetActive(true);
			
			// Line:
			Transform line = Instantiate(_prefabLine);
			line.SetParent(transform, false);
			line.localPosition = posOffset;
			// Lines start hidden and are shown by UpdateToScore as points are earned.
			line.gameObject.SetActive(false);
			
			_scoreLines.Add(line);
			posOffset.x += 20 * xDirection;
		}
	}
	
	
	public override void SetPlayer(Player newPlayer) {
		base.SetPlayer(newPlayer);
		_background.DOColor(player.skin.color, 0.25f)
			.SetEase(Ease.InOutSine);
	}
	
	
	protected override void UpdateToScore() {
		base.UpdateToScore();
		
		// The score indexes _scoreLines, so it must not exceed the score to win; each update
		// re-animates every earned line, not only the newest one.
		int score = (int)player.scoreItem.GetScore();
		
		for(int i=0; i<score; i++) {
			Transform line = _scoreLines[i];
			line.localScale = Vector3.one * 2f;
			line.gameObject.SetActive(true);
			
			line.DOScale(Vector3.one, 0.5f)
				.SetEase(Ease.OutBounce);
		}
	}
	
	
	public void SetInFront(bool value) {
		_star.SetActive(value);
	}
}
