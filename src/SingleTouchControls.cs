/*
 * Touch control whose direction keeps spinning. Ratio grows with elapsed time each unpaused
 * update, so the Controls angle turns a full clockwise circle per second. Each press in the area
 * raises Down and Move and halts the spin for 0.06 s. debugKey simulates press and release with a
 * null FingerData.
 */
using UnityEngine;

public class SingleTouchControls : CornerTouch {
    private float _accSpinTime;
    private float _stopSpinTimeLeft;
    public KeyCode debugKey;

    private const float _stopSpinTime = 0.06f;
    private const float _speed = 1f;
    private const float _timeToSpeedRatio = 1f;

    protected override void UpdateWithPause() {
        base.UpdateWithPause();
        if(Input.GetKeyDown(debugKey)) {
            FingerDownInArea(null);
        }
        if(Input.GetKeyUp(debugKey)) {
            FingerUpInArea(null);
        }
        EvaluateSpin();
    }

    protected override void FingerDownInArea(FingerData data) {
        base.FingerDownInArea(data);
        _stopSpinTimeLeft = _stopSpinTime;
        Move();
    }

    private void EvaluateSpin() {
        var diff = deltaTime*_speed;
        if(_stopSpinTimeLeft>0) {
            _stopSpinTimeLeft-=diff;
            if(_stopSpinTimeLeft<=0) {
                // Carries the overshoot; e.g. 0.01 left with diff 0.016 ends at -0.006, so 0.006 s
                // of spin is added rather than lost.
                _accSpinTime+=-_stopSpinTimeLeft;
            }
        } else {
            _accSpinTime+=diff;
        }

        ratio = _timeToSpeedRatio*_accSpinTime;
    }
}
