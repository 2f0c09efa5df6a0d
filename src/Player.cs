using UnityEngine;

/// <summary>
/// The player's creature: its movement, its score and the skin it was made from.
/// </summary>
public class Player : Creature {
    public ArrowMovement movement;

    /// <summary>
    /// Not copied by Instantiate, so every player, clones included, counts its own score from zero.
    /// </summary>
    [System.NonSerialized]
    public ScoreItem scoreItem = new ScoreItem();

    /// <summary>
    /// Set by PlayerController when it makes the player.
    /// </summary>
    [HideInInspector]
    public OddmanSkin skin;

    protected override void OnValidate() {
        base.OnValidate();
        if(movement == null) {
            movement = GetComponent<ArrowMovement>();
        }
    }
}
