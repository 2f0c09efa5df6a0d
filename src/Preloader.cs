using UnityEngine;

public class Preloader : MonoBehaviour {
       private RectTransform _transform;
    // Use this for initialization
    void Start () {
            _transform = GetComponent<RectTransform>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	    Vector3 rotation = _transform.eulerAngles;
	    // Spins 20 degrees per frame, so the speed depends on frame rate.
	    rotation.z += 20;
	    _transform.eulerAngles = rotation;
	}
}
