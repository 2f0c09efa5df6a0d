/*
 * Makes an eatable piece stay fixed as a non-simulated static body until Ratio reaches 1. At that
 * point it detaches as a dynamic body on the FloatingInWater layer. When Ratio drops below 1
 * again, for example through Revert or a restored frame, it goes back to the parent, layer and
 * local pose it had at Start. _isAttached makes each switch run once per transition, even though
 * UpdateToRatio runs on every Ratio assignment.
 */
using UnityEngine;

public class EatEffectBreakOff : Eatable 
{
    [SerializeField]
    private Rigidbody2D _body;

    private Vector3 _originalPosition;
    private Quaternion _originalRotation;
    private Transform _originalParent;
    private int _originalLayer;

    /// <summary>
    /// Starts true so that the Ratio = 0 assignment inside base.Start returns from Attach early,
    /// before the original pose below has been recorded.
    /// </summary>
    private bool _isAttached = true;

    protected override void OnValidate()
    {
        base.OnValidate();

        if(_body == null)
        {
            _body = GetComponent<Rigidbody2D>();
        }
    }

    protected override void Start()
    {
        base.Start();

        // The pose is captured after base.Start, so Attach restores exactly these values.
        _originalParent = this.transform.parent;
        _originalPosition = this.transform.localPosition;
        _originalRotation = this.transform.localRotation;
        _originalLayer = _body.gameObject.layer;

        _body.bodyType = RigidbodyType2D.Static;
        _body.simulated = false;
    }

    protected override void UpdateToRatio()
    {
        base.UpdateToRatio();
        
        if (Ratio >= 1.0f)
        {
            BreakOff();
        }
        else
        {
            Attach();
        }
    }

    private void BreakOff()
    {
        if (_isAttached == false) return;
        _isAttached = false;

        _body.bodyType = RigidbodyType2D.Dynamic;
        this.gameObject.layer = LayerMask.NameToLayer("FloatingInWater");
        // Unparenting lets the piece move freely instead of following its former parent.
        this.transform.parent = null;

        _body.simulated = false;
        _body.simulated = true;
    }

    private void Attach()
    {
        if (_isAttached) return;
        _isAttached = true;

        _body.bodyType = RigidbodyType2D.Static;
        _body.simulated = false;

        // The parent is restored before the local position and rotation so that those values apply
        // relative to it.
        this.transform.parent = _originalParent;
        this.gameObject.layer = _originalLayer;
        this.transform.localPosition = _originalPosition;
        this.transform.localRotation = _originalRotation;
    }
}
