using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Single player rules that keep the best score per scene in PlayerPrefs. At game over a better
/// score becomes the new highscore, and the game ends in a celebration.
/// </summary>
public class RulesSinglePlayerWithHighscore : RulesSinglePlayer {
    private const string SAVE_PREFIX = "highscore_";

    private bool _isNewHighscore;

    protected override void DispatchGameOver() {
        if(!IsGameOver()) {
            // Decided before the base raises the state change and GameOver, so the end views
            // already see it.
            float score = playerController.GetPlayer().scoreItem.GetScore();
            string key = SAVE_PREFIX + SceneManager.GetActiveScene().name;
            if(score > PlayerPrefs.GetFloat(key, 0f)) {
                PlayerPrefs.SetFloat(key, score);
                _isNewHighscore = true;
                shouldCelebrate = true;
            }
        }
        base.DispatchGameOver();
    }

    public bool IsNewHighscore() {
        return _isNewHighscore;
    }
}
