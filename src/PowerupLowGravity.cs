/*
 * Halves the player's rigidbody gravity scale from Start and sets it back to 1 when destroyed.
 */
using UnityEngine;

public class PowerupLowGravity : PowerupEffect
{
    private Rigidbody2D _targetRigidbody;

    protected override void Start()
    {
        base.Start();
        _targetRigidbody = player.GetComponent<Rigidbody2D>();
        _targetRigidbody.gravityScale = 0.5f;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        _targetRigidbody.gravityScale = 1f;
    }
}
