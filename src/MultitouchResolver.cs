using System;

/// <summary>
/// Finger events raised by MultitouchManager.
/// </summary>
public class MultitouchResolver
{
    public Action<FingerData> onFingerDown = delegate { };
    public Action<FingerData> onFingerMove = delegate { };
    public Action<FingerData> onFingerUp = delegate { };
}
