/*
 * Moves the feet of the child Leg components across the ground. At Start and on Revert, each foot
 * is dropped onto the ground by a raycast. Each frame, if the average foot x drifts too far from
 * the average hip x, the leg whose foot is farthest from under its hip steps to a new ground
 * point. Then every foot is re-snapped to the ground below it and carried along with that ground's
 * movement. Steps play a sound every other time, louder with horizontal speed.
 */
using UnityEngine;

public class LegControl : MonoBehaviour, IResetableEffect
{
    /// <summary>
    /// Layers that every raycast here treats as walkable.
    /// </summary>
    public LayerMask ground;

    [SerializeField]
    private Leg[] _legs;

    [SerializeField]
    private Rigidbody2D _rigidbody;

    [SerializeField]
    private float _baseWidth = 1.0f;

    [Header("Sounds")]
    [SerializeField]
    private RandomSound _steps;

    /// <summary>
    /// Counts steps that had a sound to play, so only even counts play one.
    /// </summary>
    private int _stepId;
    private float _velForMaxVolume = 20.0f;
    private float _stepVolume = 0.6f;
    
    private void OnValidate()
    {
        _legs = GetComponentsInChildren<Leg>();
        // Editor-only measure of the horizontal spread between the outermost hips. Example: hips
        // at x -0.5 and 0.8 give 1.3.
        _baseWidth = GetLegFurthestToTheRight().transform.position.x - GetLegFurthestToTheLeft().transform.position.x;
    }

    private void Start()
    {
        PlaceFeetOnGround();
    }

    private void Update()
    {
        EvaluateSteps();
    }

    public void Revert()
    {
        PlaceFeetOnGround();
    }

    private void PlaceFeetOnGround()
    {        
        foreach (var item in _legs)
        {
            // Casts down up to 100 units from just right of each hip; a miss leaves that foot
            // where it was.
            RaycastHit2D hit = Physics2D.Raycast(item.transform.position + (Vector3)GetRandomStepOffset(), Vector2.down, 100.0f, ground);

            if (hit.collider != null)
            {
                item.StepTo(hit.point);
            }
        }
    }

    private void EvaluateSteps()
    {
        Vector2 bodyCenter = GetBodyCenter();
        float distToBodyCenter = GetFootCenter().x - bodyCenter.x;

        float speedRatio = GetSpeedRatio();

        // Only rightward speed counts. At rest the threshold is 0.15 and at speed 10 or more it is
        // 0.5. Example: velocity x 5 gives speedRatio 0.5, mul 0.65 and a threshold of 0.325.
        float mul = Mathf.Lerp(0.3f, 1.0f, speedRatio);

        if (Mathf.Abs(distToBodyCenter) > (0.5f * mul))
        {
            var footToStep = GetFootFurthesAwayFromItsBestXPosition();

            // Casts from the chosen leg's hip, offset slightly right, over the first leg's Length;
            // if nothing is hit, no step is taken this frame.
            RaycastHit2D hit = Physics2D.Raycast(footToStep.transform.position + (Vector3)GetRandomStepOffset(), Vector2.down, _legs[0].Length, ground);

            if (hit.collider != null)
            {
                if (_steps != null)
                {
                    if (_stepId % 2 == 0)
                    {
                        var stepSnd = _steps.Play(false);

                        // Volume scales with horizontal speed up to 20. Example: speed 10 gives
                        // 0.5, times 0.6, for a volume of 0.3.
                        float vel = (1.0f / _velForMaxVolume) * Mathf.Abs(_rigidbody.velocity.x);
                        if(vel > 1.0f)
                        {
                            vel = 1.0f;
                        }

                        stepSnd.volume = _stepVolume * vel;
                    }
                               
                    _stepId++;
                }

                footToStep.StepTo(hit.point);
            }
        }

        foreach (var item in _legs)
        {
            if (item.ground != null)
            {
                // Shifts the target by how far its ground moved since the last frame, so feet ride
                // moving platforms.
                item.SetStepTo(item.GetStepTo() + (Vector2)item.ground.position - item.groundOldPosition);
            }

            Vector2 origin = new Vector2(item.GetStepTo().x, item.transform.position.y);
            // Casts from hip height at the foot's x. A hit snaps the foot to the surface and
            // records that collider as its ground; a miss clears ground and leaves the shifted
            // target.
            RaycastHit2D hit = Physics2D.Raycast(origin, Vector2.down, _legs[0].Length, ground);

            if (hit.collider != null)
            {
                item.StepTo(hit.point);
                item.ground = hit.collider.transform;
                item.groundOldPosition = item.ground.position;
            }
            else
            {
                item.ground = null;
            }
        }
    }

    private float GetSpeedRatio()
    {
        float maxVel = 10.0f;
        // Leftward velocity clamps to 0, and anything faster than 10 clamps to 1.
        float ratio = (1.0f / maxVel) * _rigidbody.velocity.x;

        if (ratio < 0.0f)
        {
            ratio = 0.0f;
        }
        else if(ratio > 1.0f)
        {
            ratio = 1.0f;
        }

        return ratio;
    }

    private Vector2 GetRandomStepOffset()
    {
        return new Vector2(Random.Range(0.0f, 0.1f), 0.0f);
    }

    private Leg GetFootFurthesAwayFromItsBestXPosition()
    {
        Leg found = null;
        // Starting from MinValue means the first leg is always taken, so the result is null only
        // with no legs.
        float maxDist = float.MinValue;

        foreach(var item in _legs)
        {
            float dist = Mathf.Abs(item.transform.position.x - item.GetStepPos().x);

            if (dist > maxDist)
            {
                maxDist = dist;
                found = item;
            }
        }

        return found;
    }

    private Leg GetLegFurthestToTheLeft()
    {
        Leg found = null;
        float minX = float.MaxValue;

        foreach (var item in _legs)
        {
            if (item.transform.position.x < minX)
            {
                minX = item.transform.position.x;
                found = item;
            }
        }

        return found;
    }

    private Leg GetLegFurthestToTheRight()
    {
        Leg found = null;
        float maxX = float.MinValue;

        foreach (var item in _legs)
        {
            if (item.transform.position.x > maxX)
            {
                maxX = item.transform.position.x;
                found = item;
            }
        }

        return found;
    }

    private Leg GetFootFurthesAwayFrom(Vector2 pos)
    {
        Leg found = null;
        // Starting at zero means the result stays null when every step is exactly at pos or there
        // are no legs.
        float maxDist = 0.0f;

        foreach (var item in _legs)
        {
            float dist = Vector2.Distance(item.GetStepPos(), pos);

            if(dist > maxDist)
            {
                maxDist = dist;
                found = item;
            }
        }

        return found;
    }


    private Leg GetFootClosestTo(Vector2 pos)
    {
        Leg found = null;
        float minDist = float.MaxValue;

        foreach (var item in _legs)
        {
            float dist = Vector2.Distance(item.GetStepPos(), pos);

            if (dist < minDist)
            {
                minDist = dist;
                found = item;
            }
        }

        return found;
    }

    private Vector2 GetFootCenter()
    {
        float sumX = 0.0f;
        float sumY = 0.0f;
        foreach (var item in _legs)
        {
            var foot = item.GetFoot();
            sumX += foot.position.x;
            sumY += foot.position.y;
        }

        // With no legs, count is 0 and the average is NaN.
        int count = _legs.Length;
        float x = sumX / count;
        float y = sumY / count;

        return new Vector2(x, y);
    }

    private Vector2 GetBodyCenter()
    {
        float sumX = 0.0f;
        float sumY = 0.0f;
        foreach (var item in _legs)
        {
            sumX += item.transform.position.x;
            sumY += item.transform.position.y;
        }

        int count = _legs.Length;
        float x = sumX / count;
        float y = sumY / count;

        return new Vector2(x, y);
    }
}
