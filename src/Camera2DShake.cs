using UnityEngine;

/// <summary>
/// Camera2D plugin: Shake jolts the camera by a random offset that dies out over _duration.
/// </summary>
public class Camera2DShake : MonoBehaviour
{
    [SerializeField]
    private float _duration = 0.4f;
    [SerializeField]
    private float _strength = 0.3f;

    private float _timeLeft;
    private Vector2 _offset;

    public void Shake()
    {
        _timeLeft = _duration;
    }

    private void LateUpdate()
    {
        // The last frame's offset is taken back first, so the shake leaves no drift behind.
        transform.localPosition = transform.localPosition - (Vector3)_offset;
        _offset = Vector2.zero;

        if (_timeLeft <= 0f)
            return;

        _timeLeft -= Time.deltaTime;
        if (_timeLeft < 0f)
            _timeLeft = 0f;

        float strength = _strength * _timeLeft / _duration;
        _offset = new Vector2(Random.Range(-1f, 1f), Random.Range(-1f, 1f)) * strength;
        transform.localPosition = transform.localPosition + (Vector3)_offset;
    }
}
