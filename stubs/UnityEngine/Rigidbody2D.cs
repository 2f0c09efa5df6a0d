// Stand-in for the Unity engine: Rigidbody2D, a body moved by Physics2D.Simulate.
using System;

namespace UnityEngine
{
	/// <summary>
	/// 2D body. Its position and rotation are the transform's (x, y and the z angle in degrees);
	/// Physics2D.Simulate integrates gravity, forces, torque, drag and velocity each fixed step.
	/// </summary>
	public class Rigidbody2D : Component
	{
		private RigidbodyType2D _bodyType = RigidbodyType2D.Dynamic;
		private float _mass = 1f;
		private float _inertia;
		private Vector2 _force;
		private float _torque;
		private Vector2? _movePosition;
		private float? _moveRotation;

		public bool simulated = true;
		public float gravityScale = 1f;
		public float drag;
		public float angularDrag = 0.05f;
		public bool freezeRotation;
		public Vector2 velocity;
		/// <summary>Degrees per second, counter-clockwise positive.</summary>
		public float angularVelocity;

		public RigidbodyType2D bodyType
		{
			get { return _bodyType; }
			set
			{
				_bodyType = value;
				if (value == RigidbodyType2D.Static)
				{
					velocity = Vector2.zero;
					angularVelocity = 0f;
				}
			}
		}

		public bool isKinematic
		{
			get { return _bodyType == RigidbodyType2D.Kinematic; }
			set { bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
		}

		public float mass
		{
			get { return _mass; }
			set { _mass = Math.Max(0.0001f, value); }
		}

		/// <summary>Rotational inertia; this stand-in uses the mass unless set.</summary>
		public float inertia
		{
			get { return _inertia > 0f ? _inertia : _mass; }
			set { _inertia = value; }
		}

		/// <summary>The transform's world x and y.</summary>
		public Vector2 position
		{
			get { return transform.position; }
			set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
		}

		/// <summary>The transform's z angle in degrees (0..360).</summary>
		public float rotation
		{
			get { return transform.eulerAngles.z; }
			set
			{
				Vector3 e = transform.eulerAngles;
				transform.eulerAngles = new Vector3(e.x, e.y, value);
			}
		}

		public Vector2 worldCenterOfMass { get { return position; } }

		public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
		{
			if (_bodyType != RigidbodyType2D.Dynamic)
				return;
			if (mode == ForceMode2D.Impulse)
				velocity += force / _mass;
			else
				_force += force;
		}

		public void AddRelativeForce(Vector2 relativeForce, ForceMode2D mode = ForceMode2D.Force)
		{
			AddForce((Vector2)(Quaternion.Euler(0f, 0f, rotation) * (Vector3)relativeForce), mode);
		}

		/// <summary>Force at a world point: also turns the body by the lever arm from its position.</summary>
		public void AddForceAtPosition(Vector2 force, Vector2 position, ForceMode2D mode = ForceMode2D.Force)
		{
			AddForce(force, mode);
			Vector2 arm = position - this.position;
			AddTorque(arm.x * force.y - arm.y * force.x, mode);
		}

		/// <summary>Torque, counter-clockwise positive; divided by inertia, it turns in radians per second squared.</summary>
		public void AddTorque(float torque, ForceMode2D mode = ForceMode2D.Force)
		{
			if (_bodyType != RigidbodyType2D.Dynamic || freezeRotation)
				return;
			if (mode == ForceMode2D.Impulse)
				angularVelocity += torque / inertia * Mathf.Rad2Deg;
			else
				_torque += torque;
		}

		/// <summary>Moves the body to the position in the next physics step.</summary>
		public void MovePosition(Vector2 position) { _movePosition = position; }

		/// <summary>Turns the body to the angle (degrees) in the next physics step.</summary>
		public void MoveRotation(float angle) { _moveRotation = angle; }

		public void Sleep() { }
		public void WakeUp() { }
		public bool IsSleeping() { return false; }
		public bool IsAwake() { return true; }

		/// <summary>Whether one of this body's colliders touches the collider (as of the last physics step).</summary>
		public bool IsTouching(Collider2D collider) { return Physics2D.IsTouching(this, collider); }

		/// <summary>One physics step: forces, gravity and drag into velocity, then velocity into position and rotation.</summary>
		internal void Step(float dt, Vector2 gravity)
		{
			if (_movePosition.HasValue)
				position = _movePosition.Value;
			if (_moveRotation.HasValue)
				rotation = _moveRotation.Value;
			_movePosition = null;
			_moveRotation = null;
			if (_bodyType == RigidbodyType2D.Dynamic)
			{
				velocity += (gravity * gravityScale + _force / _mass) * dt;
				velocity *= 1f / (1f + dt * drag);
				if (!freezeRotation)
					angularVelocity += _torque / inertia * Mathf.Rad2Deg * dt;
				angularVelocity *= 1f / (1f + dt * angularDrag);
			}
			_force = Vector2.zero;
			_torque = 0f;
			if (_bodyType == RigidbodyType2D.Static)
				return;
			if (velocity.x != 0f || velocity.y != 0f)
				position += velocity * dt;
			if (angularVelocity != 0f && !freezeRotation)
				rotation += angularVelocity * dt;
		}
	}
}
