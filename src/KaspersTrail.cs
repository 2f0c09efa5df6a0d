/*
 * Draws a trail as a chain of points. Each LateUpdate may append a point, pulls every point to
 * within 0.2 of the one before it, starting from the object, and redraws the line with the
 * object's own position first. With useGravity on, LateUpdateWithPause also makes the points sag
 * downward.
 */
using System.Collections.Generic;
using UnityEngine;

public class KaspersTrail : Pauseable
{
    [SerializeField]
    private LineRenderer _line;
    public bool useGravity;

    public float length = 1f;

    private List<Vector2> _positions = new List<Vector2>();
    private Vector2 _lastAddPos;
    private float _precision = 0.2f;

    private void OnValidate()
    {
        if (_line == null)
            _line = GetComponentInChildren<LineRenderer>();
    }

    protected override void Start () {
        base.Start();
        _lastAddPos = transform.position;
        _positions.Add(_lastAddPos);
    }

    public LineRenderer GetLine()
    {
        return _line;
    }

    protected override void LateUpdateWithPause()
    {
        base.LateUpdateWithPause();
        if (useGravity)
            ApplyGravity();
    }

    protected override void LateUpdate ()
    {
        base.LateUpdate();
        CreateNewPoints();
        MovePoints();
        RedrawLine();
	}

    public void Clear()
    {
        _positions.Clear();
        _lastAddPos = transform.position;
        _positions.Add(_lastAddPos);
    }

    private void CreateNewPoints()
    {
        int count = _positions.Count;
        Vector2 lastPoint = _positions[count - 1];
        float dist = Vector2.Distance(lastPoint, _lastAddPos);
        // Once the last point has drifted 0.2 from where it was added, a new point is added at its
        // current spot. This continues up to length divided by spacing, rounded down: 5 for the
        // defaults.
        if (dist >= _precision)
        {
            int maxCount = Mathf.FloorToInt(length / _precision);
            if (count >= maxCount)
                return;
            _lastAddPos = lastPoint;
            _positions.Add(_lastAddPos);
        }
    }

    private void ApplyGravity()
    {
        int count = _positions.Count;
        Vector2 force = new Vector2();
        for (int i = 0; i < count; i++)
        {
            Vector2 currPoint = _positions[i];
            force.y -= _precision;
            // Point i aims 0.2 × (i + 1) below the object with its horizontal offset cut to 95
            // percent, and moves toward that at 2 units per second.
            force.x =  (transform.position.x - currPoint.x) * (-0.95f);
            currPoint = Vector2.MoveTowards(currPoint, (Vector2)transform.position + force, deltaTime * 2f);
            _positions[i] = currPoint;
        }
    }

    private void MovePoints()
    {
        int count = _positions.Count;
        Vector2 targetPoint = transform.position;
        for (int i = 0; i < count; i++)
        {
            Vector2 currPoint = _positions[i];
            float dist = Vector2.Distance(currPoint, targetPoint);
            if (dist > _precision)
            {
                // Moves the point to exactly the spacing from its target: at distance 0.5, delta
                // is 0.4 and a lerp of 0.6 leaves 0.2. Points already close are left alone.
                float delta = 1 / dist * _precision;
                float multiplierPercent = 1 - delta;
                currPoint = Vector2.Lerp(currPoint, targetPoint, multiplierPercent);
                _positions[i] = currPoint;
            }
            targetPoint = currPoint;
        }
    }

    private void RedrawLine()
    {
        int count = _positions.Count;
        // The extra slot puts the object's current position at the head of the line.
        _line.positionCount = count + 1;
        _line.SetPosition(0, transform.position);
        for (int i = 0; i < count; i++)
        {
            _line.SetPosition(i + 1, _positions[i]);
        }
    }
}
