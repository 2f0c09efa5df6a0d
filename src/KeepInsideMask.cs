/*
 * Each frame this object is outside the mask container, pushes its rigidbody horizontally toward
 * the container's x position.
 */
using UnityEngine;

public class KeepInsideMask : MonoBehaviour {
    public Rigidbody2D thisRigidbody;

    private void OnValidate()
    {
        if(thisRigidbody == null)
        {
            thisRigidbody = GetComponent<Rigidbody2D>();
        }
    }

    private void Start()
    {
        if (thisRigidbody == null)
        {
            thisRigidbody = GetComponent<Rigidbody2D>();
        }
    }

    void Update () {
        if(!MaskContainer.script.IsInsideMask(transform))
        {
            thisRigidbody.AddForce(GetForce());
        }
	}

    private Vector2 GetForce()
    {
        float distance = MaskContainer.script.transform.position.x - transform.position.x;
        // The force is twice the x distance, clamped to plus or minus 300. For example, 50 units
        // left of the container gives 100, and 200 units gives 300.
        float force = distance * 2;
        if(force > 300)
        {
            force = 300;
        }
        else
        if(force < -300)
        {
            force = -300;
        }
        return new Vector2(force, 0);
    }
}
