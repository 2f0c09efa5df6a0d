/*
 * Base for physics creatures. It keeps a static list of started creatures, tracks death and
 * revival, and offers ground and danger raycasts. A creature dies when a danger-layer collider
 * enters its trigger, or, while alive and active, when it leaves the MaskContainer's mask. Death
 * moves it to the "FloatingInWater" layer and raises OnDead. Resurect undoes that state and can
 * glide the body back with physics off. A static Active flag is pushed to every listed creature
 * and copied by each new one in Start.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Creature : Pauseable
{
    /// <summary>
    /// Creatures join in Start and leave in OnDestroy, so the list also holds dead ones;
    /// GetClosestCreature filters those.
    /// </summary>
    public static List<Creature> livingCreatures = new List<Creature>();
    public Action<Creature, Vector2> OnDead = delegate { };
    public Action<Creature> WasDestroyed = delegate { };
    public Action<Creature, Vector2> Resurrect = delegate { };

    [Header("Ground detection")]
    public LayerMask ground;
    public Transform groundDetectionPosition;
    public float checkOffset = 2f;
    public bool dieFromMask = true;

    [SerializeField]
    private LayerMask _danger;

    [HideInInspector]
    public Rigidbody2D thisRigidbody;
    protected bool hasDied;

    [HideInInspector]
    private bool _isActive = true;
    private int _originalLayer;
    private Vector2 _oldPos;
    private Vector2 _oldVel;
    private IResetableEffect[] _resetables;

    private static bool _active = true;

    protected virtual void OnValidate()
    {
        if (thisRigidbody == null)
            thisRigidbody = GetComponent<Rigidbody2D>();

        if (groundDetectionPosition == null)
            groundDetectionPosition = transform.Find("BodyContainer").Find("GroundCheck");

        float newOffset = -1;

        if (groundDetectionPosition != null)
        {
            // The default ray length becomes the vertical gap between the body and its GroundCheck
            // child, so a ray from the body just reaches the ground point.
            newOffset = Mathf.Abs(thisRigidbody.position.y - groundDetectionPosition.position.y);

            if (checkOffset.Equals(newOffset) == false)
                checkOffset = newOffset;
        }
    }

    protected virtual void Awake()
    {
        _originalLayer = gameObject.layer;
        _resetables = GetComponentsInChildren<IResetableEffect>(true);
    }

    protected override void Start ()
    {
        livingCreatures.Add(this);
        // New creatures take the current global flag, since the setter only reaches creatures
        // already in the list.
        isActive = Active;
        base.Start();
    }

    /// <summary>
    /// Simulate physics or not
    /// </summary>
    /// <param name="simulate"></param>
    public void Simulate(bool simulate)
    {
        thisRigidbody.simulated = simulate;
    }

    static public bool Active
    {
        get
        {
            return _active;
        }
        set
        {
            _active = value;
            foreach (var creature in livingCreatures)
            {
                creature.isActive = _active;
            }
        }
    }

    public bool isActive
    {
        get
        {
            return _isActive;
        }
        set
        {
            _isActive = value;
        }
    }

    protected void OnTriggerEnter2D(Collider2D collider)
    {
        if (hasDied)
            return;

        if (_danger.IsInLayerMask(collider.gameObject.layer) == false)
            return;

        Died(transform.position);
    }

    public virtual void Resurect(Vector2 pos, float time = 0f)
    {
        Rigidbody2D body = GetComponent<Rigidbody2D>();
        body.velocity = Vector2.zero;
        body.angularVelocity = 0f;
        body.rotation = 0f;
        transform.rotation = Quaternion.identity;
        // Stops any tween still moving this transform, including an earlier glide back.
        transform.DOKill();
        // Restores the layer that Died switched away from.
        gameObject.layer = _originalLayer;

        var effects = gameObject.GetComponentsInChildren<CreatureEffect>();
        foreach (var effect in effects)
        {
            effect.Done();
        }

        var abyssItems = GetComponentsInChildren<AbyssItem>();
        foreach (var item in abyssItems)
        {
            item.LeaveAbyss();
        }

        // With the default time of 0, the glide path still runs: physics goes off and hasDied
        // stays true until the tween completes in the fixed update. Only a negative time moves the
        // body at once.
        if (time >= 0f)
        {
            Simulate(false);
            transform.DOMove(pos, time).SetEase(Ease.InOutSine).OnComplete(OnSmoothResurectDone).SetUpdate(UpdateType.Fixed);
        }
        else
        {
            hasDied = false;
            // A smooth revive cut short above leaves physics off.
            Simulate(true);
            transform.position = pos;
        }

        foreach (var resetable in _resetables)
        {
            resetable.Revert();
        }

        Resurrect(this, pos);
    }

    private void OnSmoothResurectDone()
    {
        hasDied = false;
        Simulate(true);
    }

    protected override void OnDestroy()
    {
        WasDestroyed(this);
        livingCreatures.Remove(this);
        base.OnDestroy();
    }

    protected virtual void Died(Vector2 pos)
    {
        hasDied = true;
        gameObject.layer = LayerMask.NameToLayer("FloatingInWater");
        OnDead(this, pos);
    }

    protected override void UpdateWithPause()
    {
        base.UpdateWithPause();
        if (hasDied == false && isActive)
        {
            UpdateWhileAlive();
            // The mask test is skipped when no MaskContainer instance exists or dieFromMask is
            // off.
            if (dieFromMask && StaticInstance<MaskContainer>.script != null && 
                StaticInstance<MaskContainer>.script.IsInsideMask(transform) == false)
            {
                Died(transform.position);
            }
        }
    }

    protected virtual void UpdateWhileAlive()
    {
    }

    public bool HasDied()
    {
        return hasDied;
    }

    public bool IsGrounded(Vector2 offsetPos = default(Vector2), float distance = -1)
    {
        // RaycastHit2D converts to true only when the ray hit a collider.
        return GetGroundHit(offsetPos, distance);
    }

    public RaycastHit2D GetGroundHit(Vector2 offsetPos = default(Vector2), float distance = -1)
    {
        // A distance of -1 means use checkOffset.
        if (distance.Equals(-1))
            distance = checkOffset;
        var hit = Physics2D.Raycast(thisRigidbody.position + offsetPos, Vector2.down, distance, ground);
        return hit;
    }

    public bool IsOverDanger(Vector2 offsetPos, float checkDistance)
    {
        Vector2 position = transform.position;
        return Physics2D.Raycast(position + offsetPos, Vector2.down, checkDistance, _danger).collider != null;
    }

    public static Creature GetClosestCreature(Vector2 pos, GameObject exludeGameobject, bool exludeDeadCreatures = true)
    {
        float minDist = float.MaxValue;
        Creature closestCreature = null;
        // Scans every listed creature, skipping destroyed entries, dead ones when asked, and the
        // excluded object. The strict comparison keeps the earlier creature on a tie, and null
        // comes back when none qualifies.
        foreach (var creature in livingCreatures)
        {
            if (creature == null)
                continue;
            if (exludeDeadCreatures && creature.hasDied)
                continue;
            if (creature.gameObject == exludeGameobject)
                continue;
            float dist = Vector2.Distance(creature.transform.position, pos);
            if (dist < minDist)
            {
                minDist = dist;
                closestCreature = creature;
            }
        }
        return closestCreature;
    }
}
