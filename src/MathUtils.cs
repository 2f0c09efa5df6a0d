using UnityEngine;

/// <summary>
/// Angles in degrees, counterclockwise from the positive x axis (as Controls.GetForce reads them).
/// </summary>
public static class MathUtils
{
    /// <summary>
    /// Angle of the direction from one point to the other: 0..360 with from0To360 (the default),
    /// otherwise -180..180 as Atan2 gives it.
    /// </summary>
    public static float GetAngleToTargetInDegrees(Vector2 from, Vector2 to, bool from0To360 = true)
    {
        Vector2 direction = to - from;
        float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
        if (from0To360 && angle < 0f)
            angle += 360f;
        return angle;
    }

    /// <summary>
    /// A vector of length force pointing at the angle.
    /// </summary>
    public static Vector2 GetForceFromAngle(float angleInDegrees, float force)
    {
        float radians = angleInDegrees * Mathf.Deg2Rad;
        return new Vector2(Mathf.Cos(radians), Mathf.Sin(radians)) * force;
    }
}
