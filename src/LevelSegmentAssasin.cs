using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Assassin level: its enemies are the child creatures other than the player, its goals the
/// Criterias below it. Raises EnemyCleared for each enemy that dies and Completed once none lives.
/// </summary>
public class LevelSegmentAssasin : LevelSegment {
    [SerializeField]
    private Transform[] _startPositions;

    public Action EnemyCleared = () => { };
    public Action Completed = () => { };

    private Criterias _criterias;
    private List<Creature> _enemies = new List<Creature>();

    private void Start() {
        foreach(Creature creature in GetComponentsInChildren<Creature>()) {
            if(creature is Player) {
                continue;
            }
            _enemies.Add(creature);
            creature.OnDead += OnEnemyDead;
        }
    }

    private void OnDestroy() {
        foreach(Creature enemy in _enemies) {
            enemy.OnDead -= OnEnemyDead;
        }
    }

    public Criterias GetCriterias() {
        if(_criterias == null) {
            _criterias = GetComponentInChildren<Criterias>();
        }
        return _criterias;
    }

    public List<Creature> GetLivingEnemies() {
        List<Creature> living = new List<Creature>();
        foreach(Creature creature in GetComponentsInChildren<Creature>()) {
            if(!(creature is Player) && !creature.HasDied()) {
                living.Add(creature);
            }
        }
        return living;
    }

    /// <summary>
    /// Where the player starts: the first of the start markers.
    /// </summary>
    public Transform GetFirstStartPosition() {
        return _startPositions[0];
    }

    private void OnEnemyDead(Creature creature, Vector2 pos) {
        EnemyCleared();
        if(GetLivingEnemies().Count == 0) {
            Completed();
        }
    }
}
