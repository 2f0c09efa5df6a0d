/*
 * Shows a player's score as text and tints an optional background with the player's skin colour.
 * On each score update it writes the new score and restarts the ScoreIncrease animation.
 */
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine;

public class TextScoreUpdater : ScoreUpdater {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private Text _text;
	
	[SerializeField]
	private Image _background;
	
	[SerializeField]
	private Animation _animation;
	
	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected override void OnValidate () {
		base.OnValidate();
		if(_text == null) {
			_text = GetComponentInChildren<Text>();
		}
		
		if(_animation == null) {
			_animation = GetComponent<Animation>();
		}
	}
	
	
	protected override void Start() {
		base.Start();
		
		// player must be set through SetPlayer before Start, since it is read here without a null
		// check.
		player.scoreItem.ScoreUpdate += UpdateToScore;
		
		if(_background != null) {
			_background.color = player.skin.color;
		}
		
		_text.text = "0";
	}
	
	
	protected override void OnDestroy() {
		base.OnDestroy();
		if(player != null) {
			player.scoreItem.ScoreUpdate -= UpdateToScore;
		}
	}
	
	
	protected override void UpdateToScore() {
		base.UpdateToScore();
		
		// Kills running tweens on the text and resets its scale, so each update starts from normal
		// size.
		_text.transform.DOKill();
		_text.transform.localScale = Vector3.one;
		_text.text = player.scoreItem.GetScore().ToString();
		
		if(_animation != null) {
			// Stopping first lets the clip restart from the beginning even when it is mid-play.
			_animation.Stop();
			_animation.Play("ScoreIncrease", PlayMode.StopAll);
		}
	}
}
