/*
 * Touch controls that claim a finger only when it goes down in the screen region chosen by type,
 * then raise Down. Up is raised when that same finger lifts. Positions are viewport coordinates,
 * so 0.5 splits the screen into halves. Start subscribes to the multitouch resolver, and OnDestroy
 * unsubscribes only while the manager still exists. Subclasses override FingerDownInArea and
 * FingerUpInArea to add behaviour.
 */
using System;
using UnityEngine;

public class CornerTouch : Controls {
    [Flags]
    public enum Type {
        Everything = 1,
        UpperLeft = 2,
        UpperRight = 4,
        LowerLeft = 8,
        LowerRight = 16,
        Left = 32,
        Right = 64
    }

    public Type type = Type.Everything;
    /// <summary>
    /// -1 means no finger is tracked; a second finger landing in the area replaces the id, so only
    /// that finger's lift raises Up.
    /// </summary>
    protected int fingerId = -1;

    protected override void Start() {
        ManagerInstance<MultitouchManager>.script.GetResolver().onFingerDown += OnFingerDown;
        ManagerInstance<MultitouchManager>.script.GetResolver().onFingerUp += OnFingerUp;
    }

    protected override void OnDestroy() {
        if(ManagerInstance<MultitouchManager>.HasInstance()) {
            ManagerInstance<MultitouchManager>.script.GetResolver().onFingerDown -= OnFingerDown;
            ManagerInstance<MultitouchManager>.script.GetResolver().onFingerUp -= OnFingerUp;
        }
    }

    private void OnFingerDown(FingerData data) {
        var viewportPos = data.GetViewportPos();
        if(IsTheRightType(viewportPos)) {
            fingerId = data.GetFingerId();
            FingerDownInArea(data);
        }
    }

    private void OnFingerUp(FingerData data) {
        if(data.GetFingerId()==fingerId) {
            fingerId = -1;
            FingerUpInArea(data);
        }
    }

    protected virtual void FingerDownInArea(FingerData data) {
        Down();
    }

    protected virtual void FingerUpInArea(FingerData data) {
        Up();
    }

    private bool IsTheRightType(Vector2 pos) {
        // Type is compared for equality against one value at a time; e.g. Left accepts a touch at
        // viewport (0.3, 0.9) and rejects (0.7, 0.9).
        if(type== Type.Everything) {
            return true;
        }

        if(type== Type.UpperLeft) {
            // Comparisons are strict, so a touch exactly on the 0.5 line belongs to neither half.
            if(pos.y>0.5f && pos.x<0.5f) {
                return true;
            }
        } else if(type== Type.UpperRight) {
            if(pos.y>0.5f && pos.x>0.5f) {
                return true;
            }
        } else if(type== Type.LowerLeft) {
            if(pos.y<0.5f && pos.x<0.5f) {
                return true;
            }
        } else if(type== Type.LowerRight) {
            if(pos.y<0.5f && pos.x>0.5f) {
                return true;
            }
        } else if(type== Type.Left) {
            if(pos.x<0.5f) {
                return true;
            }
        } else if(type== Type.Right) {
            if(pos.x>0.5f) {
                return true;
            }
        }

        return false;
    }
}
