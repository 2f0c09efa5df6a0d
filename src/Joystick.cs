/*
 * On-screen stick that tracks a finger from its touch-down point, raising Down on press and Up on
 * release. Move updates are subscribed only between finger down and finger up, so drag updates
 * arrive only while pressed. Once the finger has travelled more than 0.2 cm, UpdateStick stores
 * the drag angle and moves the middle knob, and GetAngle and GetAngleRatio read that angle. On
 * release the knob tweens back to the centre and the threshold resets.
 */
using UnityEngine;
using DG.Tweening;
using System;

public class Joystick : MonoBehaviour
{
    private const float _tresholdInCentimeters = 0.2f;

    [SerializeField]
    private Transform _middle;

    private RectTransform _rectTransform;
    private Vector2 _downPos;
    private Vector2 _downPosInCentimeters;
    private float _angle;
    private bool _tresholdPassed;

    public Action Down = () => {};
    public Action Up   = () => {};

    // Start is called before the first frame update
    void Start()
    {
        _rectTransform = GetComponent<RectTransform>();

        ManagerInstance<MultitouchManager>.script.GetResolver().onFingerDown += OnFingerDown;
        ManagerInstance<MultitouchManager>.script.GetResolver().onFingerUp += OnFingerUp;
    }

    private void OnDestroy() {
        if(ManagerInstance<MultitouchManager>.HasInstance()) {
            ManagerInstance<MultitouchManager>.script.GetResolver().onFingerDown -= OnFingerDown;
            ManagerInstance<MultitouchManager>.script.GetResolver().onFingerUp -= OnFingerUp;
            ManagerInstance<MultitouchManager>.script.GetResolver().onFingerMove -= OnFingerMove;
        }
    }

    private void OnFingerDown(FingerData data) {
        ManagerInstance<MultitouchManager>.script.GetResolver().onFingerMove += OnFingerMove;
        _downPos = data.pos;
        _downPosInCentimeters = data.GetPosInCentimeters();
        Down();
    }

    private void OnFingerUp(FingerData data) {
        ManagerInstance<MultitouchManager>.script.GetResolver().onFingerMove -= OnFingerMove;
        Up();
        _middle.DOKill();
        // The threshold constant doubles as the return tween's duration in seconds.
        _middle.DOLocalMove(Vector2.zero,_tresholdInCentimeters).SetEase(Ease.OutBack);
        _tresholdPassed = false;
    }

    public bool TresholdPassed() {
        return _tresholdPassed;
    }

    private void OnFingerMove(FingerData data) {
        var posInCentimeters = data.GetPosInCentimeters();
        var deltaPos = posInCentimeters-_downPosInCentimeters;
        var distance = Vector2.Distance(deltaPos,Vector2.zero);
        // Once passed, the threshold stays passed until release, so moving back near the start
        // point still updates the stick.
        if(_tresholdPassed || distance>_tresholdInCentimeters) {
            _tresholdPassed = true;
            // The threshold is tested in centimetres, but the knob offset uses the raw data.pos
            // difference.
            deltaPos = data.pos-_downPos;
            UpdateStick(deltaPos);
        }
    }

    public float GetAngle() {
        // Inverts the measured angle; e.g. a drag at 90 degrees gives 270 and ratio 0.75, which
        // Controls.GetAngle turns into -270, the same direction as the drag.
        return 360f-_angle;
    }

    public float GetAngleRatio() {
        return (1f/360f)*GetAngle();
    }

    private void UpdateStick(Vector2 deltaPos) {
        if(_middle!=null) {
            _middle.DOKill();
        }

        _angle = MathUtils.GetAngleToTargetInDegrees(Vector2.zero,deltaPos);
        var distance = Vector2.Distance(Vector2.zero,deltaPos);
        // Ratio is 100 / distance capped at 1, so the knob follows the drag up to 100 units out
        // and then stays at radius 100; e.g. distance 200 gives ratio 0.5 and an offset of length
        // 100.
        var ratio = 1f/distance*100;
        if(ratio>1f) {
            ratio = 1f;
        }
        if(_middle!=null) {
            _middle.transform.localPosition = Vector2.Lerp(Vector2.zero,deltaPos,ratio);
        }
    }
}
