/*
 * Waits a fixed interval, then blends the shine sprite from the first colour to the second and
 * back in a short pulse, using the pausable deltaTime.
 */
using UnityEngine;

public class CoinShine : Pauseable 
{
    [SerializeField]
    private SpriteRenderer _shine;

    [SerializeField]
    private Color _color1;
    [SerializeField]
    private Color _color2;

    private const float _blinkInterval = 2.0f;
    private const float _blinkSpeed = 10.0f;

    private float _accTime;
    private float _timeToShine;

    private void OnValidate()
    {
        if(_shine == null)
        {
            _shine = GetComponent<SpriteRenderer>();
        }
    }

    protected override void Start()
    {
        base.Start();
        _timeToShine = _blinkInterval;
    }

    protected override void UpdateWithPause()
    {
        base.UpdateWithPause();

        _accTime+= deltaTime;

        if(_accTime > _timeToShine)
        {
            // acc rises ten times faster than time. Example: at _accTime 2.05, acc is 0.5 and
            // periodic is 0.5, so the colour is halfway. Periodic peaks at acc 1 (0.1 s) and goes
            // negative after acc 2, where Lerp clamps it back to the first colour.
            float acc = (_accTime - _timeToShine) * _blinkSpeed;
            float periodic = 1.0f - Mathf.Abs(acc - 1.0f);

            _shine.color = Color.Lerp(_color1, _color2, periodic);

            // The pulse ends once acc passes the interval value, and the wait starts again from
            // zero.
            if(acc > _blinkInterval)
            {
                _accTime = 0.0f;
                _timeToShine = _blinkInterval;
            }
        }
    }
}
