/*
 * Turns each Move event from the assigned Controls into a physics push on the creature's
 * rigidbody. When the aim is within 15 degrees of the closest other creature, the push snaps onto
 * that creature. Start subscribes to controls.Move and unparents the marker, and each Update then
 * places the marker from the current control direction until the creature dies. A second move less
 * than half a second after the previous one turns the power-punch effect on. ApplyPoison and
 * RemovePoison multiply gravity by -0.5 and -2, so applying then removing restores the original
 * gravity scale.
 */
using DG.Tweening;
using UnityEngine;

public class ArrowMovement : Pauseable, IPoison {
    [SerializeField]
    private Transform _marker;
    [SerializeField]
    private Creature _creature;
    [SerializeField]
    private PowerPunchEffect _powerPunchEffect;
    [SerializeField]
    private RandomSound _soundCharge;
    [SerializeField]
    private Animation _directHit;
    [Header("Stats")]
    [SerializeField]
    private Stat _moves;

    private float _previousMoveTime;

    public System.Action Move = () => { };
    public Controls controls;

    /// <summary>
    /// Number of upcoming Move events to swallow without effect; each swallowed event decrements it
    /// by one.
    /// </summary>
    public int inputsToIgnore;

    private void OnValidate() {
        if(_creature==null) {
            _creature = GetComponent<Creature>();
        }
        if(_powerPunchEffect==null) {
            _powerPunchEffect = GetComponentInChildren<PowerPunchEffect>();
        }
    }

    protected override void Start() {
        base.Start();
        controls.Move += OnMove;
        // Unparented so UpdateMarkerPosition can set world position and rotation directly, without
        // inheriting the creature's torque spin.
        _marker.parent = null;
    }

    protected override void OnDestroy() {
        base.OnDestroy();
        controls.Move -= OnMove;
        // The marker is no longer under the player, so it is destroyed by hand.
        if(_marker != null) {
            Destroy(_marker.gameObject);
        }
    }

    private void OnMove() {
        if(inputsToIgnore>0) {
            inputsToIgnore--;
            return;
        }

        if(_creature.HasDied()) {
            return;
        }

        if(_moves != null) {
            _moves.Add(1f);
        }
        ApplyMoveForce();
    }

    private void ApplyMoveForce() {
        var potentialTarget = Creature.GetClosestCreature(transform.position, gameObject);
        Vector2 force = controls.GetForce();
        if(potentialTarget!=null) {
            var angle = controls.GetAngle();
            var targetAngle = MathUtils.GetAngleToTargetInDegrees(transform.position, potentialTarget.transform.position);
            var delta = Mathf.DeltaAngle(angle, targetAngle);
            // Aim assist example: aiming at 100 degrees with a target at 110 gives delta 10, so
            // the force becomes the unit vector toward 110; a target at 120 gives delta 20 and the
            // aimed 100 is kept.
            if(Mathf.Abs(delta)<15f) {
                force = new Vector2(Mathf.Cos(targetAngle*Mathf.Deg2Rad),Mathf.Sin(targetAngle*Mathf.Deg2Rad));
            }
        }

        if(_directHit!=null) {
            _directHit.Play("DirectHit",PlayMode.StopAll);
        }

        _creature.thisRigidbody.AddForce(force*900);
        _creature.thisRigidbody.AddTorque(force.x*10f);
        // Kill the running tween and reset scale first, so rapid moves restart the punch from
        // scale one instead of stacking on a half-finished one.
        _marker.DOKill();
        _marker.localScale = Vector3.one;
        _marker.DOPunchScale(Vector2.one*1.5f,0.3f);
        _soundCharge.Play();

        // totalTime comes from Pauseable; e.g. moves at 3.0 and 3.4 give diff 0.4, which is under
        // 0.5 and triggers the power punch.
        var diff = totalTime-_previousMoveTime;
        if(diff<0.5f) {
            _powerPunchEffect.On();
        }

        _previousMoveTime = totalTime;
        this.Move();
    }

    protected override void Update() {
        base.Update();
        
        if(_creature.HasDied()) {
            return;
        }

        UpdateMarkerPosition();
    }

    private void UpdateMarkerPosition() {
        // The marker sits two units from the creature along the unit direction of the current
        // control angle.
        _marker.position = (Vector2)transform.position+controls.GetForce()*2f;
        _marker.rotation = Quaternion.Euler(new Vector3(0,0,controls.GetAngle()));
    }

    public void ApplyPoison() {
        var rigidbody = GetComponent<Rigidbody2D>();
        rigidbody.gravityScale*=-0.5f;
    }

    public void RemovePoison() {
        var rigidbody = GetComponent<Rigidbody2D>();
        rigidbody.gravityScale*=-2f;
    }
}
