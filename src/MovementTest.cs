/*
 * Keyboard test driver for a 2D rigidbody. Held left/right keys push with a fixed force while
 * horizontal speed is under 10, W gives an optional jump impulse, and R reloads the active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MovementTest : MonoBehaviour
{
    [SerializeField]
    private Rigidbody2D _rigidbody;
    [SerializeField]
    private bool _useJump;

    private float _maxVelocityX = 10f;
    private float _moveForce = 100f;

    void OnValidate () {
        // Re-fetched on every validation, replacing any assigned body with this object's own
        // Rigidbody2D.
        _rigidbody = GetComponent<Rigidbody2D>();    
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A)) {
            // Only stops adding force past the cap; pushing against the current motion is always
            // allowed, since the check compares against the pressed direction only.
            if(_rigidbody.velocity.x>-_maxVelocityX) {
                _rigidbody.AddForce(Vector2.left*_moveForce);
            }
        }

        if(Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)) {
            if(_rigidbody.velocity.x<_maxVelocityX) {
                _rigidbody.AddForce(Vector2.right*_moveForce);
            }
        }

        if(_useJump && Input.GetKeyDown(KeyCode.W)) {
            // A single force of 900 on the frame W goes down.
            _rigidbody.AddForce(Vector2.up*900f);
        }

        if(Input.GetKeyDown(KeyCode.R)) {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
}
