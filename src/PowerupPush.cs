/*
 * On each UpdateWithPause, pushes every rigidbody whose collider is in the mask and within the
 * radius away from the power-up, with a force of 100.
 */
using UnityEngine;

public class PowerupPush : PowerupEffect
{
    [SerializeField]
    private LayerMask _mask;
    [SerializeField]
    private float _radius = 3f;

    private Collider2D _thisCollider;

    protected override void Start()
    {
        base.Start();
        _thisCollider = GetComponentInParent<Collider2D>();
    }

    protected override void UpdateWithPause()
    {
        base.UpdateWithPause();
        var colliders = Physics2D.OverlapCircleAll(transform.position, _radius, _mask);
        foreach (var collider in colliders)
        {
            // The own collider is the first Collider2D on this object or its parents, so the
            // carrier is not pushed.
            if (collider == _thisCollider)
                continue;
            float angle = MathUtils.GetAngleToTargetInDegrees(transform.position, collider.attachedRigidbody.position);
            collider.attachedRigidbody.AddForce(MathUtils.GetForceFromAngle(angle, 100f));
        }
    }
}
