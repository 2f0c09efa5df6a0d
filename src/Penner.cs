using UnityEngine;

/// <summary>
/// Robert Penner's easing equations: t is the time, b the start value, c the change and d the
/// duration.
/// </summary>
public static class Penner
{
    public static float BackEaseOut(float t, float b, float c, float d)
    {
        const float s = 1.70158f;
        t = t / d - 1f;
        return c * (t * t * ((s + 1f) * t + s) + 1f) + b;
    }

    public static float SineEaseInOut(float t, float b, float c, float d)
    {
        return -c / 2f * (Mathf.Cos(Mathf.PI * t / d) - 1f) + b;
    }

    public static float SineEaseOut(float t, float b, float c, float d)
    {
        return c * Mathf.Sin(t / d * (Mathf.PI / 2f)) + b;
    }
}
