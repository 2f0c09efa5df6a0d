/*
 * Adapts a Joystick into Controls. Ratio follows the stick's angle ratio every unpaused update and
 * Down is forwarded on press. Release raises Up, then Move only if the drag passed the joystick
 * threshold, so a tap without dragging does not move.
 */
using UnityEngine;

public class PadControls : Controls {
    [SerializeField]
    private Joystick _pad;

    protected override void Start() {
        _pad.Up+=OnUp;
        _pad.Down+=OnDown;
    }

    protected override void OnDestroy() {
        _pad.Up-=OnUp;
        _pad.Down-=OnDown;
    }

    private void OnUp() {
        // Refreshed before Up so listeners read the direction at release.
        ratio = _pad.GetAngleRatio();
        Up();
        if(_pad.TresholdPassed()) {
            Move();
        }
    }

    private void OnDown() {
        Down();
    }

    protected override void UpdateWithPause() {
        base.UpdateWithPause();
        ratio = _pad.GetAngleRatio();
    }
}
