/*
 * When any collider carrying an Eater enters this trigger, nudges this body away from the eater
 * and takes one bite from every Eatable found under this object. Destroying this object also
 * destroys those eatables' GameObjects.
 */
using UnityEngine;

public class EatEffectDetect : MonoBehaviour 
{
    [SerializeField]
    private Eatable[] _eatables;

    [SerializeField]
    private Rigidbody2D _body;

    private void OnValidate()
    {
        if (_body == null)
        {
            _body = GetComponent<Rigidbody2D>();
        }

        // Rebuilt on every validate; it includes Eatables on this GameObject itself as well as its
        // children.
        _eatables = GetComponentsInChildren<Eatable>();
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        Eater eater = collider.gameObject.GetComponent<Eater>();
        if (eater == null) return;

        if (_body != null)
        {
            // Angle from eater to this object, so a fixed force of 25 pushes it away.
            float ang = MathUtils.GetAngleToTargetInDegrees(eater.transform.position, this.transform.position);
            _body.AddForce(MathUtils.GetForceFromAngle(ang, 25.0f));
        }

        foreach (var item in _eatables)
        {
            // Each trigger entry counts as one bite for each eatable.
            item.Eat();
        }
    }

    private void OnDestroy()
    {
        foreach (var item in _eatables)
        {
            if(item != null)
            {
                Destroy(item.gameObject);
            }
        }
    }
}
