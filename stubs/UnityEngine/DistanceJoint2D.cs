// Stand-in for the Unity engine: DistanceJoint2D, keeps two bodies at (or within) a distance.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the anchor points of the two bodies distance apart; with maxDistanceOnly it only pulls
	/// them together when they are further apart. With autoConfigureDistance (default) the distance
	/// is the anchors' distance when it is first needed.
	/// </summary>
	public class DistanceJoint2D : Joint2D
	{
		private float _distance = 1f;
		private bool _configured;

		public bool maxDistanceOnly;
		public bool autoConfigureDistance = true;
		/// <summary>Anchor in this body's local space.</summary>
		public Vector2 anchor;
		/// <summary>Anchor in connectedBody's local space, or a world point without one.</summary>
		public Vector2 connectedAnchor;

		public float distance
		{
			get
			{
				if (autoConfigureDistance && !_configured && attachedRigidbody != null)
				{
					_distance = (ConnectedAnchorWorld() - AnchorWorld(attachedRigidbody, anchor)).magnitude;
					_configured = connectedBody != null;
				}
				return _distance;
			}
			set
			{
				_distance = Math.Max(0.005f, value);
				_configured = true;
			}
		}

		private static Vector2 AnchorWorld(Rigidbody2D body, Vector2 local)
		{
			return body.position + (Vector2)(Quaternion.Euler(0f, 0f, body.rotation) * (Vector3)local);
		}

		private Vector2 ConnectedAnchorWorld()
		{
			return connectedBody != null ? AnchorWorld(connectedBody, connectedAnchor) : connectedAnchor;
		}

		internal override void Solve()
		{
			Rigidbody2D a = attachedRigidbody;
			Rigidbody2D b = connectedBody;
			if (a == null || !a.simulated || (b != null && (!b.simulated || !b.gameObject.activeInHierarchy)))
				return;
			float target = distance;
			Vector2 d = ConnectedAnchorWorld() - AnchorWorld(a, anchor);
			float length = d.magnitude;
			if (length < 1e-6f || (maxDistanceOnly && length <= target))
				return;
			float wa = a.bodyType == RigidbodyType2D.Dynamic ? 1f / a.mass : 0f;
			float wb = b != null && b.bodyType == RigidbodyType2D.Dynamic ? 1f / b.mass : 0f;
			if (wa + wb == 0f)
				return;
			Vector2 n = d / length;
			float error = length - target;
			a.position += n * (error * wa / (wa + wb));
			if (b != null)
				b.position -= n * (error * wb / (wa + wb));
			// Remove the relative speed along the joint (only the separating part for a rope).
			Vector2 vb = b != null ? b.velocity : Vector2.zero;
			float separating = Vector2.Dot(vb - a.velocity, n);
			if (maxDistanceOnly && separating <= 0f)
				return;
			float j = separating / (wa + wb);
			a.velocity += n * (j * wa);
			if (b != null)
				b.velocity -= n * (j * wb);
		}
	}
}
