/*
 * Turns the bow toward the mouse every frame and fires an arrow prefab on left-button release.
 * Launch speed scales with how long the button was held.
 */
using UnityEngine;

public class Bow : MonoBehaviour
{
    [SerializeField]
    private GameObject _arrow;

    private float _downTime;
    private bool _isDown;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        var mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        var angle = MathUtils.GetAngleToTargetInDegrees(transform.position,mouse);
        transform.rotation = Quaternion.Euler(new Vector3(0,0,angle));

        if(Input.GetMouseButtonDown(0)) {
            _downTime = 0f;
            _isDown = true;
        }
        if(_isDown) {
            // Accumulates only while held, and is reset on each new press.
            _downTime+=Time.deltaTime;
        }
        if(Input.GetMouseButtonUp(0)) {
            _isDown = false;
            Shoot();
        }
    }

    private void Shoot() {
        // Charge reaches its cap of 1 after 0.8 s of holding; e.g. 0.4 s gives 0.5, and the Lerp
        // yields speed 7 between bounds 2 and 12.
        var charge = 1.25f*_downTime;
        if(charge>1) {
            charge = 1;
        }
        var arrow = Instantiate(_arrow,transform.position,transform.rotation);
        var speed = Mathf.Lerp(2,12,charge);
        arrow.GetComponent<Rigidbody2D>().AddForce(MathUtils.GetForceFromAngle(arrow.transform.eulerAngles.z,speed),ForceMode2D.Impulse);
    }
}
