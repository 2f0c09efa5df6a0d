/*
 * Shuffle-area item that animates island progress. On Show it tweens a progress value from 0 to
 * the rules' endless progress. That value scrubs the paused "Progression" clip by its fractional
 * part, writes the whole multiplier as text once above 1, and starts each extra animation the
 * first time progress reaches its trigger. A punch scale marks the end of the count, and
 * DoneShowing is invoked afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ProgressionMap : ShuffleAreaItem
{
    [System.Serializable]
    public class ProgressAnimation
    {
        public float triggerAtXProgress;
        public Animation animation;
        [HideInInspector] public bool wasStarted;
    }

	[SerializeField] private Text _multiplierText;
	[SerializeField] private PlayerController _playerController;
	[SerializeField] private RulesIsland _rules;
	[SerializeField] private Animation _animation;
	[SerializeField] private ProgressAnimation[] _progressAnimations;

    private Tweener _tweener;
	private void OnValidate()
	{
		if(_playerController == null)
		{
			_playerController = FindObjectOfType<PlayerController>();
		}

		if(_multiplierText == null)
		{
			_multiplierText = GetComponent<Text>();
		}

	}

	private float _progress;
    private float Progress
    {
        get
        {
            return _progress;
        }
        set
        {
            _progress = value;

            // Only the fractional part drives the clip, so progress 2.4 sets normalized time 0.4
            // and the clip loops once per whole step.
            float animationFactor = _progress % 1;
            _animation["Progression"].normalizedTime = animationFactor;
            if(_progress > 1)
            {

				// The multiplier text is only set above 1, so 2.7 shows "2X". At or below 1 it
				// stays empty, as cleared in Show.
				_multiplierText.text = Mathf.FloorToInt(_progress) + "X";
            }

            foreach (ProgressAnimation progressAnimation in _progressAnimations)
            {
                // wasStarted is never cleared here, so each extra animation plays at most once for
                // this component.
                if(progressAnimation.wasStarted)
                {
                    continue;
                }

                if(_progress >= progressAnimation.triggerAtXProgress)
                {
                    progressAnimation.animation.Play();
                    progressAnimation.wasStarted = true;
                }
            }
        }
    }

    public override void Show()
    {
        base.Show();
		Progress = 0;
		_multiplierText.text = string.Empty;
		_animation.Play();
		// Playing the clip and then setting its speed to 0 holds it still, so the Progress setter
		// can scrub it by hand.
		_animation["Progression"].speed = 0;

		float endProgress = _rules.GetEndlessProgress();
        // The tween takes 4 seconds per unit of progress, capped at 8, after a one-second delay:
        // 1.5 takes 6 seconds and 3 takes 8. DoneShowing therefore fires 2 seconds after the tween
        // ends.
        float progressTime = endProgress * 4;
        float maxProgressTime = 8;
        if(progressTime > maxProgressTime)
        {
            progressTime = maxProgressTime;
        }

		_tweener = DOTween.To(() => Progress, x => Progress = x, endProgress, progressTime).SetEase(Ease.OutCubic).SetDelay(1).OnComplete(CountComplete);
        Invoke("DoneShowing", progressTime + 3);

	}

	void OnDestroy ()
	{
        _multiplierText.DOKill();
        if(_tweener != null)
        {
            _tweener.Kill();
        }
	}
    
	private void CountComplete()
    {
	    _multiplierText.transform.DOPunchScale(Vector2.one * 0.2f, 0.5f);
	}
}
