/*
 * Single-player rules for one level segment. Awake hands itself to every IHaveRules component
 * under the segment. Start hooks player death, places the player at the first start position,
 * subscribes to segment and criteria events, and sets Creature.Active false. The first Down from
 * the player's controls focuses the camera on the player and living enemies, sets Creature.Active
 * true and starts the game. Failed criteria or death end the game, fulfilled criteria also pause
 * briefly first, and each cleared enemy adds 10 XP.
 */
using UnityEngine;

public class RulesAssasin : RulesSinglePlayer {
    [SerializeField]
    private XPSystem _XPSystem;
    [SerializeField]
    private LevelSegmentAssasin _levelSegment;

    protected override void OnValidate() {
        base.OnValidate();
        if (_levelSegment == null) {
            _levelSegment = FindObjectOfType<LevelSegmentAssasin>();
        }
    }

    private void Awake() {
        var havingRules = _levelSegment.GetComponentsInChildren<IHaveRules>();
        foreach(var having in havingRules) {
            having.SetRules(this);
        }
    }

    protected override void Start() {
        base.Start();
        Player player = playerController.GetPlayer();
        player.OnDead += OnCharacterDead;
        // Swallows the first Move event, so the touch that triggers OnFirstMove does not also
        // launch the player.
        player.movement.inputsToIgnore = 1;
        Camera2D.script.FlushTargets();
        Creature.Active = false;
        SetupSegment();
        player.movement.controls.Down += OnFirstMove;
    }

    protected override void OnDestroy() {
        base.OnDestroy();
        _levelSegment.EnemyCleared -= OnEnemyCleared;
        _levelSegment.Completed -= OnSegmentCompleted;
        _levelSegment.GetCriterias().Failed -= OnFailed;
        _levelSegment.GetCriterias().Fulfilled -= OnFulfilled;
        Player player = playerController.GetPlayer();
        player.OnDead -= OnCharacterDead;
        player.movement.controls.Down -= OnFirstMove;
    }

    private void OnFirstMove() {
        Camera2D.script.FlushTargets();
        Camera2D.script.SetTarget(playerController.GetPlayer().transform);
        foreach (var enemy in _levelSegment.GetLivingEnemies()) {
            Camera2D.script.SetTarget(enemy.transform,false);
        }
        Creature.Active = true;
        // Unsubscribed after the first call so later presses do not restart the game; the later
        // removal in OnDestroy then does nothing.
        playerController.GetPlayer().movement.controls.Down -= OnFirstMove;
        DispatchStartGame();
    }

    private void SetupSegment() {
        playerController.GetPlayer().Resurect(_levelSegment.GetFirstStartPosition().transform.position,0);
        _levelSegment.EnemyCleared += OnEnemyCleared;
        _levelSegment.Completed += OnSegmentCompleted;
        _levelSegment.GetCriterias().Failed += OnFailed;
        _levelSegment.GetCriterias().Fulfilled += OnFulfilled;
    }

    private void OnFailed() {
        DispatchGameOver();
    }

    private void OnFulfilled() {
        // Set before DispatchGameOver so it is already true when GameOver listeners run.
        shouldCelebrate = true;
        // StartCoroutine runs up to the first yield at once, so the pause begins before game over
        // is dispatched and resumes 0.3 s later.
        StartCoroutine(PauseSequence());
        DispatchGameOver();
    }

    private void OnEnemyCleared() {
        _XPSystem.XP = _XPSystem.XP + 10;
    }

    private void OnSegmentCompleted() {
        if (IsGameOver()) {
            return;
        }
    }

    private System.Collections.IEnumerator PauseSequence() {
        StaticInstance<PauseManager>.script.Pause();
        yield return new WaitForSeconds(0.3f);
        StaticInstance<PauseManager>.script.Resume();
    }

    private void OnCharacterDead(Creature creature, Vector2 pos) {
        DispatchGameOver();
    }
}
