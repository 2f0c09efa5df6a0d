/*
 * While active, sets the parent PushForce's cancelsOthers flag, and clears it when destroyed.
 */
using UnityEngine;

public class PowerupCantBePushed : PowerupEffect
{
    private PushForce _pushForce;

    protected override void Start()
    {
        base.Start();
        _pushForce = GetComponentInParent<PushForce>();
        _pushForce.cancelsOthers = true;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        _pushForce.cancelsOthers = false;
    }
}
