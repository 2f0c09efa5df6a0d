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

    /// <summary>
    /// While the object is outside the mask, a horizontal force pushes it back toward the mask
    /// centre each frame.
    /// </summary>
    void Update () {
        if(!MaskContainer.script.IsInsideMask(transform))
        {
            thisRigidbody.AddForce(GetForce());
        }
	}

    private Vector2 GetForce()
    {
        float a = MaskContainer.script.transform.position.x;
        float b = transform.position.x;
        float c = a - b;
        // Force is twice the horizontal distance, clamped to ±300: 200 units away gives 300, and
        // 50 gives 100.
        float d = c * 2;
        if(d > 300)
        {
            d = 300;
        }
        else
        if(d < -300)
        {
            d = -300;
        }
        return new Vector2(d, 0);
    }
}
