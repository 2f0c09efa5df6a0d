using UnityEngine;

/// <summary>
/// Camera2D plugin: Punch tilts the camera about z by the given degrees and eases it back over
/// _duration.
/// </summary>
public class Camera2DPunchRotation : MonoBehaviour
{
    [SerializeField]
    private float _duration = 0.5f;

    private float _degrees;
    private float _timeLeft;
    private float _appliedAngle;

    public void Punch(float degrees)
    {
        _degrees = degrees;
        _timeLeft = _duration;
    }

    private void LateUpdate()
    {
        float angle = 0f;
        if (_timeLeft > 0f)
        {
            _timeLeft -= Time.deltaTime;
            if (_timeLeft < 0f)
                _timeLeft = 0f;
            angle = Penner.SineEaseOut(_duration - _timeLeft, _degrees, -_degrees, _duration);
        }

        // Only the change is applied, so the camera's own rotation is kept.
        transform.Rotate(new Vector3(0f, 0f, angle - _appliedAngle));
        _appliedAngle = angle;
    }
}
