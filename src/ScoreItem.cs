using System;

/// <summary>
/// A player's score. Every change raises ScoreUpdate; the rules that score add to it.
/// </summary>
public class ScoreItem {
    public Action ScoreUpdate = () => { };

    private float _score;

    public float GetScore() {
        return _score;
    }

    /// <summary>
    /// Setting the same score again raises nothing.
    /// </summary>
    public void SetScore(float score) {
        if(_score.Equals(score)) {
            return;
        }
        _score = score;
        ScoreUpdate();
    }

    public void AddScore(float amount) {
        SetScore(_score + amount);
    }
}
