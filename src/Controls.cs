/*
 * Base input source. Subclasses raise Down, Up and Move and set ratio, a fraction of a full turn
 * that GetAngle maps to a clockwise angle in degrees and GetForce to a unit vector.
 */
using System;
using UnityEngine;

public class Controls : Pauseable {

    public Action Down = () => {};
    public Action Up   = () => {};
    public Action Move = () => {};

    protected float ratio;

    public virtual float GetAngle() {
        // Negative so increasing ratio turns clockwise; e.g. ratio 0.25 gives -90 degrees,
        // pointing down.
        return -360f*ratio;
    }

    public virtual float GetSpinRatio() {
        return ratio;
    }

    public float GetAttackLoopRatio() {
        // Both parts are fractions of a turn, wrapped by %1; e.g. 0.75 + 0.5 gives 0.25.
        return (GetSpinRatio()+GetRotationRatio())%1f;
    }

    public float GetRotationRatio() {
        return (1f/360f)*(transform.rotation.eulerAngles.z%360);
    }

    public Vector2 GetForce() {
        var angle = GetAngle();
        return new Vector2(Mathf.Cos(angle*Mathf.Deg2Rad),Mathf.Sin(angle*Mathf.Deg2Rad));
    }
}
