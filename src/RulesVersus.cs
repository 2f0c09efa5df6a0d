using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Versus rules. When the character selector has placed the chosen corners, a player is made for
/// each and the game starts. A knocked-out player comes back at its start and every other player
/// scores one; the leader wears the star, and the first to reach the score to win ends the game.
/// </summary>
public class RulesVersus : GameRules {
    [SerializeField]
    private CharacterSelector _characterSelector;

    /// <summary>
    /// One per corner; each player goes to the one whose useWith holds its corner.
    /// </summary>
    [SerializeField]
    private List<VersusScoreUpdater> _scoreUpdaters = new List<VersusScoreUpdater>();

    /// <summary>
    /// Where the players start, in the order they are made. With none, a player starts where its
    /// prefab puts it.
    /// </summary>
    [SerializeField]
    private Transform[] _startPositions = new Transform[0];

    [SerializeField]
    private int _scoreToWin = 3;

    /// <summary>
    /// Seconds a knocked-out player takes to glide back to its start.
    /// </summary>
    [SerializeField]
    private float _resurectTime = 1f;

    private Dictionary<Creature, Vector2> _starts = new Dictionary<Creature, Vector2>();

    protected override void OnValidate() {
        base.OnValidate();
        if(_characterSelector == null) {
            _characterSelector = FindObjectOfType<CharacterSelector>();
        }
        if(_scoreUpdaters.Count == 0) {
            _scoreUpdaters = FindObjectsOfType<VersusScoreUpdater>().ToList();
        }
    }

    private void Awake() {
        // The score bars read the score to win in their Start, so they get the rules first.
        foreach(VersusScoreUpdater updater in _scoreUpdaters) {
            updater.rules = this;
        }
    }

    protected override void Start() {
        base.Start();
        _characterSelector.SideAnimationDone += OnSideAnimationDone;
    }

    protected override void OnDestroy() {
        base.OnDestroy();
        _characterSelector.SideAnimationDone -= OnSideAnimationDone;
        foreach(Player player in playerController.GetPlayers()) {
            player.OnDead -= OnPlayerDead;
        }
    }

    public int GetScoreToWin() {
        return _scoreToWin;
    }

    private void OnSideAnimationDone() {
        _characterSelector.SideAnimationDone -= OnSideAnimationDone;
        playerController.CreatePlayers(_characterSelector.GetCharacterSelectorItems());

        List<Player> players = playerController.GetPlayers();
        for(int i = 0; i < players.Count; i++) {
            Player player = players[i];
            if(_startPositions.Length > 0) {
                player.transform.position = _startPositions[i % _startPositions.Length].position;
            }
            _starts[player] = player.transform.position;
            player.OnDead += OnPlayerDead;

            VersusScoreUpdater updater = GetFreeScoreUpdater(player);
            if(updater != null) {
                updater.SetPlayer(player);
            }
        }

        UpdateLeader();
        DispatchStartGame();
    }

    /// <summary>
    /// The first score bar without a player whose useWith holds the corner of the player's
    /// controls.
    /// </summary>
    private VersusScoreUpdater GetFreeScoreUpdater(Player player) {
        CornerTouch corner = player.movement.controls as CornerTouch;
        if(corner == null) {
            return null;
        }
        foreach(VersusScoreUpdater updater in _scoreUpdaters) {
            if(updater.GetPlayer() == null && (updater.useWith & corner.type) != 0) {
                return updater;
            }
        }
        return null;
    }

    private void OnPlayerDead(Creature creature, Vector2 pos) {
        if(IsGameOver()) {
            return;
        }

        foreach(Player player in playerController.GetPlayers()) {
            if(player != creature) {
                player.scoreItem.AddScore(1);
            }
        }
        creature.Resurect(_starts[creature], _resurectTime);
        UpdateLeader();

        if(playerController.GetPlayerWithHighestScore().scoreItem.GetScore() >= _scoreToWin) {
            DispatchGameOver();
        }
    }

    /// <summary>
    /// Only the leader's bar shows the star; with a tie at the top nobody has it.
    /// </summary>
    private void UpdateLeader() {
        Player leader = playerController.GetPlayerInFront();
        foreach(VersusScoreUpdater updater in _scoreUpdaters) {
            if(updater.GetPlayer() != null) {
                updater.SetInFront(updater.GetPlayer() == leader);
            }
        }
    }
}
