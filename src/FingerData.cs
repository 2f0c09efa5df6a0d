using UnityEngine;

/// <summary>
/// One finger's id and screen position (pixels) for a touch event.
/// </summary>
public class FingerData
{
    public Vector2 pos;

    private int _fingerId;

    public FingerData(int fingerId, Vector2 pos)
    {
        _fingerId = fingerId;
        this.pos = pos;
    }

    public int GetFingerId()
    {
        return _fingerId;
    }

    /// <summary>
    /// Position with the screen running 0 to 1 on both axes.
    /// </summary>
    public Vector2 GetViewportPos()
    {
        return new Vector2(pos.x / Screen.width, pos.y / Screen.height);
    }

    /// <summary>
    /// Position in physical centimeters, from the screen's dots per inch.
    /// </summary>
    public Vector2 GetPosInCentimeters()
    {
        return pos * (2.54f / Screen.dpi);
    }
}
