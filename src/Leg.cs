/*
 * Draws one leg as a LineRenderer from this transform toward a world-space step target. Other code
 * sets the target, for example LegControl. Each LateUpdate moves the foot onto the target and lays
 * the line points evenly from the hip, stopping at the leg's length.
 */
using UnityEngine;

public class Leg : MonoBehaviour
{
    [SerializeField]
    private Transform _foot;

    [SerializeField]
    private LineRenderer _lineRenderer;

    [SerializeField]
    private float _length = 1.0f;

    /// <summary>
    /// World-space foot target; Awake seeds it from the foot so the leg starts where the foot was
    /// placed.
    /// </summary>
    private Vector2 _stepPos;

    /// <summary>
    /// Along with ground, these are written by LegControl so a foot can move with the surface it
    /// stands on.
    /// </summary>
    public Vector2 groundOldPosition;

    public Transform ground;

    private int _numberOfPoints;

    private void Awake()
    {
        _stepPos = _foot.position;
    }

    private void Start()
    {
        // The point count is read once, so later changes to the LineRenderer count are not picked
        // up.
        _numberOfPoints = _lineRenderer.positionCount;
    }

    private void OnValidate()
    {
        if (_lineRenderer == null)
        {
            _lineRenderer = GetComponent<LineRenderer>();
        }
    }

    private void LateUpdate()
    {
        UpdateLegGfx();
    }

    public void StepTo(Vector2 stepPos)
    {
        _stepPos = stepPos;
    }

    public void SetStepTo(Vector2 stepPos)
    {
        _stepPos = stepPos;
    }

    public Vector2 GetStepTo()
    {
        return _stepPos;
    }

    public Transform GetFoot()
    {
        return _foot;
    }

    public Vector2 GetStepPos()
    {
        return _stepPos;
    }

    private void UpdateLegGfx()
    {
        _foot.position = _stepPos;
        float dist = Vector2.Distance(transform.position, _stepPos);
        // ratio = length / distance, and Lerp clamps it to 1. Example: length 1 with the foot 4
        // away gives 0.25, so the line ends 1 unit from the hip while the foot itself sits at the
        // target.
        float ratio = (1.0f / dist) * _length;

        // ratio is not positive only when length is zero or negative, which hides the line.
        _lineRenderer.enabled = ratio > 0.0f;

        Vector2 start = Vector2.Lerp(transform.position, _foot.transform.position, 0.0f);
        Vector2 end = Vector2.Lerp(transform.position, _foot.transform.position, ratio);

        for (int i = 0; i < _numberOfPoints; i++)
        {
            // Spreads points evenly; for example 5 points sit at 0, 0.25, 0.5, 0.75 and 1 along
            // the line.
            float periodic = (1.0f / (_numberOfPoints - 1)) * i;
            _lineRenderer.SetPosition(i, Vector2.Lerp(start, end, periodic));
        }
    }

    public float Length
    {
        get
        {
            return _length;
        }

        set
        {
            _length = value;
        }
    }
}
