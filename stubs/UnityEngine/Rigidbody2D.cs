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

		public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
		{
			if (_bodyType != RigidbodyType2D.Dynamic)
				return;
			if (mode == ForceMode2D.Impulse)
				velocity += force / _mass;
			else
				_force += force;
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

		/// <summary>One physics step: forces, gravity and drag into velocity, then velocity into position and rotation.</summary>
		internal void Step(float dt, Vector2 gravity)
		{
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
