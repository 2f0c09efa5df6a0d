/*
 * Polls Unity's Input once per frame and forwards finger events to the one MultitouchResolver,
 * which other code reaches through GetResolver. Any frame with at least one touch ignores the
 * mouse completely.
 */
using UnityEngine;

/// <summary>
/// Turns Input's touches each frame into finger down, move and up events on its resolver. Without
/// touches, the left mouse button acts as finger 0.
/// </summary>
public class MultitouchManager : ManagerInstance<MultitouchManager>
{
    private MultitouchResolver _resolver = new MultitouchResolver();
    /// <summary>
    /// Updated only in frames with no touches, and used only to tell whether the mouse has moved.
    /// </summary>
    private Vector2 _lastMousePos;

    public MultitouchResolver GetResolver()
    {
        return _resolver;
    }

    private void Update()
    {
        int count = Input.touchCount;
        if (count > 0)
        {
            for (int i = 0; i < count; i++)
            {
                ResolveTouch(Input.GetTouch(i));
            }
            // Returning here skips ResolveMouse, so _lastMousePos keeps its value from the last
            // frame without touches.
            return;
        }

        ResolveMouse();
    }

    private void ResolveTouch(Touch touch)
    {
        FingerData data = new FingerData(touch.fingerId, touch.position);
        // A Stationary touch sends nothing. A Canceled touch is sent as an up, so its finger is
        // still released.
        switch (touch.phase)
        {
            case TouchPhase.Began:
                _resolver.onFingerDown(data);
                break;
            case TouchPhase.Moved:
                _resolver.onFingerMove(data);
                break;
            case TouchPhase.Ended:
            case TouchPhase.Canceled:
                _resolver.onFingerUp(data);
                break;
        }
    }

    private void ResolveMouse()
    {
        Vector2 mousePos = Input.mousePosition;
        // Exact comparison: any change at all, however small, counts as a move.
        bool moved = mousePos.x != _lastMousePos.x || mousePos.y != _lastMousePos.y;
        _lastMousePos = mousePos;

        if (Input.GetMouseButtonDown(0))
        {
            _resolver.onFingerDown(new FingerData(0, mousePos));
        }
        else if (moved && Input.GetMouseButton(0))
        {
            _resolver.onFingerMove(new FingerData(0, mousePos));
        }

        // This is a separate if, not an else, so a press and release within one frame sends a down
        // followed by an up.
        if (Input.GetMouseButtonUp(0))
        {
            _resolver.onFingerUp(new FingerData(0, mousePos));
        }
    }
}
