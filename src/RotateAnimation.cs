using UnityEngine;

public class RotateAnimation : MonoBehaviour {
    public Vector3 speed;
	
	// Update is called once per frame
	void Update () {
        // speed is in degrees per second on each axis, scaled by frame time.
        transform.Rotate(speed * Time.deltaTime);
    }
}
