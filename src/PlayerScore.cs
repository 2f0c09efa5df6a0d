/*
 * Score display driven by the UI state. On Show it resets to zero and tweens up to the player's
 * score, ticking a sound as the whole number changes. When the count finishes, it plays a
 * celebration effect on a new highscore, punches the text scale and tells the shuffle area to show
 * its next item. Its tweens are killed on destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PlayerScore : StateControllerConnection
{
	[SerializeField] private Text _scoreText;
	[SerializeField] private PlayerController _playerController;
	[SerializeField] private ScoreFormatter _formatter;
	[SerializeField] private AudioSource _count;
	[SerializeField] private RulesSinglePlayerWithHighscore _rules;
	[SerializeField] private ParticleSystem _celebrationEffect;
	[SerializeField] private ShuffleArea _shuffleArea;

    private Tweener _tweener;
	
	private float _score;
    private float Score
    {
        get
        {
            return _score;
        }
        set
        {
			if(_count != null)
			{
		        // Compares the whole parts of the new and old score, so the tick plays once for
		        // each update whose integer part changed, such as 2.9 to 3.1.
		        if(!Mathf.Floor(value).Equals(Mathf.FloorToInt(_score)))
		        {
		            _count.Play();
		        }
			}
			
            _score = value;
            _scoreText.text = _formatter.GetWellFormatted(_score);
        }
    }

	void OnValidate()
	{
		if(_playerController == null)
		{
			_playerController = FindObjectOfType<PlayerController>();
		}
		
		if(_scoreText == null)
		{
			_scoreText = GetComponent<Text>();
		}
	}
	
	protected override void Show ()
	{
		Score = 0;
        float score = _playerController.GetPlayer().scoreItem.GetScore();
        // The count takes 0.2 seconds per point, capped at 3 seconds and starting after a
        // half-second delay. A score of 10 takes 2 seconds; a score of 50 takes 3.
        float progressTime = score * 0.2f;
        float maxProgressTime = 3;
        if(progressTime > maxProgressTime)
        {
            progressTime = maxProgressTime;
        }
        _tweener = DOTween.To(() => Score, x => Score = x, score, progressTime).SetEase(Ease.OutExpo).SetDelay(0.5f).OnComplete(CountComplete);
	}
    
	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		// Kills the text's tweens, such as the punch scale, and the count tween along with the
		// component.
		_scoreText.DOKill();
        if(_tweener != null)
        {
            _tweener.Kill();
        }
	}

    private void CountComplete()
    {
		if(_rules.IsNewHighscore())
		{
			_celebrationEffect.Play();
		}
        _scoreText.transform.DOPunchScale(Vector2.one * 0.2f, 0.5f);
		_shuffleArea.ShowNextItem();
    }

	protected override void Hide ()
	{
		base.Hide();
	}
}
