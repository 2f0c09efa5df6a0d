using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The island run: the first input starts the game and the camera follows the player, the player's death ends it. Progress is
/// counted in segments passed (2.3 = two segments and 30 percent of the third) and the player
/// scores one point per whole segment passed. BossReached is raised when the boss segment is laid.
/// </summary>
public class RulesIsland : RulesSinglePlayerWithHighscore {
    public Action BossReached = () => { };

    private List<LevelSegment> _segments = new List<LevelSegment>();
    private Player _player;
    private float _progress;

    protected override void Start() {
        base.Start();
        _player = playerController.GetPlayer();
        _player.OnDead += OnPlayerDead;
        _player.movement.controls.Down += OnFirstInput;
        levelRandomizer.SegmentCreated += OnSegmentCreated;
    }

    protected override void OnDestroy() {
        base.OnDestroy();
        levelRandomizer.SegmentCreated -= OnSegmentCreated;
        if(_player != null) {
            _player.OnDead -= OnPlayerDead;
            _player.movement.controls.Down -= OnFirstInput;
        }
    }

    private void Update() {
        // The progress stays where the player was when the game ended.
        if(!IsGameOver()) {
            UpdateProgress();
        }
    }

    public float GetEndlessProgress() {
        return _progress;
    }

    private void OnFirstInput() {
        // Unsubscribed so the game starts only once.
        _player.movement.controls.Down -= OnFirstInput;
        Camera2D.script.SetTarget(_player.transform);
        DispatchStartGame();
    }

    private void OnSegmentCreated(LevelSegment segment) {
        _segments.Add(segment);
        if(segment.IsBoss()) {
            BossReached();
        }
    }

    private void OnPlayerDead(Creature creature, Vector2 pos) {
        // Measured once more so the score is final before the highscore check.
        UpdateProgress();
        DispatchGameOver();
    }

    /// <summary>
    /// Finds the segment under the player: its index plus the fraction of it passed. Progress
    /// never goes back, and the score follows its whole part.
    /// </summary>
    private void UpdateProgress() {
        float x = _player.transform.position.x;
        for(int i = 0; i < _segments.Count; i++) {
            float start = _segments[i].transform.position.x;
            float length = _segments[i].GetLength();
            if(x < start + length || i == _segments.Count - 1) {
                float progress = i + Mathf.Clamp01((x - start) / length);
                _progress = Mathf.Max(_progress, progress);
                break;
            }
        }
        _player.scoreItem.SetScore(Mathf.Floor(_progress));
    }
}
