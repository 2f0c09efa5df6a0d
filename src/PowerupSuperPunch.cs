/*
 * Doubles the parent PushForce's multiplier while active and resets it to 1 when destroyed.
 */
using UnityEngine;

public class PowerupSuperPunch : PowerupEffect
{
    private PushForce _pushForce;

    protected override void Start()
    {
        base.Start();
        _pushForce = GetComponentInParent<PushForce>();
        _pushForce.multiplier = 2f;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        _pushForce.multiplier = 1f;
    }
}
