/*
 * Keeps a 2D rigidbody upright by applying torque against its tilt on each physics step. It only
 * acts when the body is grounded (or grounding is not required) and its horizontal speed is within
 * the threshold. The torque is clamped in size and withheld once spin in that direction reaches
 * maxVelocity. Grounding is a downward raycast of checkOffset length against the ground layers.
 */
using UnityEngine;

public class GetUpAgain : MonoBehaviour
{
    [SerializeField] private Rigidbody2D _rigidbody;
	[SerializeField] private LayerMask _ground;
    [SerializeField] private Transform _groundCheckPosition;

    public float getUpAgainVelTreshold = 15;
    public float maxCorrectionForce = 100;
    public float maxVelocity = 100;
    public float force = 1;
    public float checkOffset = 2;
	public bool mustBeGrounded = true;

	void OnValidate()
	{
	    if(_rigidbody == null)
	    {
	        _rigidbody = GetComponent<Rigidbody2D>();
	    }

	    float newOffset = -1;
	    if(_groundCheckPosition != null)
	    {
	        // In the editor, checkOffset becomes the vertical distance from the body to the ground
	        // check point, so the ray reaches exactly that far.
	        newOffset = Mathf.Abs( _rigidbody.position.y - _groundCheckPosition.position.y);
	        if (!checkOffset.Equals(newOffset))
	        {
	            checkOffset = newOffset;
	        }
	    }
	}

	void FixedUpdate () {
        if(!mustBeGrounded || IsGrounded())
        {
            Raise();
		}
	}

	private void Raise()
	{

        if (Mathf.Abs(_rigidbody.velocity.x) > getUpAgainVelTreshold)
	    {
	        return;
	    }

        // DeltaAngle wraps the rotation into -180..180, so 350 degrees becomes -10. The torque is
        // then 10 times force, turning the body the short way back.
        float rotation = Mathf.DeltaAngle(0, _rigidbody.rotation);
        float torque = rotation *-this.force;
		if(torque > maxCorrectionForce)
		{
			torque = maxCorrectionForce;
		}
		else if(torque < -maxCorrectionForce)
		{
			torque = -maxCorrectionForce;
		}

		// Torque is only added while angular velocity in the same direction is below maxVelocity.
		// A zero torque adds nothing.
		if(torque > 0)
		{
			if(_rigidbody.angularVelocity < maxVelocity)
			{
				_rigidbody.AddTorque(torque);
			}
		}
		else if(torque < 0)
		{
			if(_rigidbody.angularVelocity > -maxVelocity)
			{
				_rigidbody.AddTorque(torque);
			}
		}
	}

	private bool IsGrounded()
	{
		Collider2D collider = Physics2D.Raycast(_rigidbody.position, Vector2.down, checkOffset, _ground).collider;
		if(collider != null)
		{
			return true;
		}
		
		return false;
	}
}
