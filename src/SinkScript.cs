/*
 * Sinks an object over time. Start makes its body kinematic and unparents it. Each pausable
 * physics step then eases its position from the start point toward start plus distance and holds
 * its rotation. RestoreSettings puts back the body type and parent recorded at Start.
 */
using UnityEngine;

public class SinkScript : Pauseable
{
    public float time = 2.0f;
    public Vector2 distance = new Vector2(0, 3);

    private Vector2 _sinkFrom;
    private Quaternion _rotation;

    private float _accumulatedTime;
    private Transform _parent;
    private RigidbodyType2D _type;
    private Rigidbody2D _body;

    protected override void Start()
    {
        base.Start();

        _body = GetComponent<Rigidbody2D>();
        _type = _body.bodyType;
        _parent = _body.transform.parent;
        
        _body.bodyType = RigidbodyType2D.Kinematic;
        _body.transform.parent = null;

        // With the parent removed, these local values are world values.
        _sinkFrom = transform.localPosition;
        _rotation = transform.localRotation;
    }

    public void RestoreSettings()
    {
        // _body is set only in Start, so calling this earlier does nothing.
        if (_body != null)
        {
            _body.bodyType = _type;
            _body.transform.parent = _parent;
        }
    }

    protected override void FixedUpdateWithPause()
    {
        base.FixedUpdateWithPause();

        _accumulatedTime += deltaTime;

        // Example: time 2 and 1 second elapsed give a ratio of 0.5. The sine ease in-out keeps
        // that at 0.5, so with the default (0, 3) the object is 1.5 units above its start.
        float ratio = (1.0f / time) * _accumulatedTime;
        if (ratio > 1.0f)
        {
            ratio = 1.0f;
        }

        float smooth = Penner.SineEaseInOut(ratio, 0.0f, 1.0f, 1.0f); 
        transform.localPosition = Vector2.Lerp(_sinkFrom, _sinkFrom + distance, smooth);
        // Rotation is rewritten every step, so any rotation applied in between is undone.
        transform.localRotation = _rotation;
    }
}
