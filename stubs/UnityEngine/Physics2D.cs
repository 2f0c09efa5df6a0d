// Stand-in for the Unity engine: Physics2D, the plain 2D physics step and queries.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	/// <summary>
	/// Plain 2D physics, not a solver. Simulate (called by the frame loop each fixed step) moves the
	/// bodies, separates overlapping solid colliders, sends the collision and trigger messages and
	/// applies joints. Raycast and the overlap queries honour layer masks and hit triggers.
	/// </summary>
	public static class Physics2D
	{
		public const int IgnoreRaycastLayer = 1 << 2;
		public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

		/// <summary>Colliders closer than this count as touching (Unity's default contact offset).</summary>
		private const float ContactOffset = 0.01f;
		/// <summary>Friction of every contact (Unity's default material).</summary>
		private const float Friction = 0.4f;

		private static Dictionary<Pair, Rigidbody2D[]> _touching = new Dictionary<Pair, Rigidbody2D[]>();

		public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);
		public static bool queriesHitTriggers { get; set; } = true;
		public static bool queriesStartInColliders { get; set; } = true;

		/// <summary>One physics step: bodies, contacts and messages, joints.</summary>
		public static bool Simulate(float step)
		{
			foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
			{
				if (body != null && body.simulated && body.gameObject.activeInHierarchy)
					body.Step(step, gravity);
			}
			var joints = new List<Joint2D>();
			foreach (Joint2D joint in Object.FindObjectsOfType<Joint2D>())
			{
				if (joint != null && joint.enabled && joint.gameObject.activeInHierarchy)
					joints.Add(joint);
			}
			List<Message> messages = Contacts(joints);
			foreach (Joint2D joint in joints)
				joint.Solve();
			foreach (Message message in messages)
				message.Send();
			// Any step returns true here, whatever its value; Unity's Physics2D.Simulate returns
			// false when it does not run the simulation.
			return true;
		}

		/// <summary>Nearest hit along the ray; a ray starting inside a collider hits it at distance 0.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			RaycastHit2D[] hits = RaycastAll(origin, direction, distance, layerMask);
			return hits.Length > 0 ? hits[0] : default(RaycastHit2D);
		}

		/// <summary>Every hit along the ray, nearest first.</summary>
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			var hits = new List<RaycastHit2D>();
			Vector2 dir = direction.normalized;
			if (dir.sqrMagnitude == 0f || distance < 0f)
				return hits.ToArray();
			foreach (Collider2D collider in QueryColliders(layerMask))
			{
				Shape shape = collider.GetShape();
				if (!shape.Raycast(origin, dir, out float t, out Vector2 normal) || t > distance)
					continue;
				if (t == 0f && !queriesStartInColliders)
					continue;
				hits.Add(new RaycastHit2D(collider, origin + dir * t, normal, t, float.IsInfinity(distance) || distance == 0f ? 0f : t / distance));
			}
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits.ToArray();
		}

		/// <summary>Every collider that overlaps the circle.</summary>
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask = DefaultRaycastLayers)
		{
			var found = new List<Collider2D>();
			Shape circle = Shape.Circle(point, radius);
			foreach (Collider2D collider in QueryColliders(layerMask))
			{
				if (Shape.Collide(circle, collider.GetShape(), out _, out _) >= 0f)
					found.Add(collider);
			}
			return found.ToArray();
		}

		/// <summary>Colliders in the physics world: enabled, on active GameObjects, with a simulated body or none.</summary>
		private static List<Collider2D> LiveColliders()
		{
			var live = new List<Collider2D>();
			foreach (Collider2D collider in Object.FindObjectsOfType<Collider2D>())
			{
				if (collider == null || !collider.enabled || !collider.gameObject.activeInHierarchy)
					continue;
				Rigidbody2D body = collider.attachedRigidbody;
				if (body == null || body.simulated)
					live.Add(collider);
			}
			return live;
		}

		private static IEnumerable<Collider2D> QueryColliders(int layerMask)
		{
			foreach (Collider2D collider in LiveColliders())
			{
				if ((layerMask & (1 << collider.gameObject.layer)) != 0 && (queriesHitTriggers || !collider.isTrigger))
					yield return collider;
			}
		}

		private static RigidbodyType2D TypeOf(Rigidbody2D body)
		{
			return body == null ? RigidbodyType2D.Static : body.bodyType;
		}

		private static bool Joined(List<Joint2D> joints, Rigidbody2D a, Rigidbody2D b)
		{
			foreach (Joint2D joint in joints)
			{
				if (joint.enableCollision || joint.connectedBody == null)
					continue;
				Rigidbody2D own = joint.attachedRigidbody;
				if ((own == a && joint.connectedBody == b) || (own == b && joint.connectedBody == a))
					return true;
			}
			return false;
		}

		/// <summary>Finds touching pairs, separates solid ones and lists the messages to send.</summary>
		private static List<Message> Contacts(List<Joint2D> joints)
		{
			var messages = new List<Message>();
			var now = new Dictionary<Pair, Rigidbody2D[]>();
			List<Collider2D> colliders = LiveColliders();
			var bodies = new Rigidbody2D[colliders.Count];
			var shapes = new Shape[colliders.Count];
			for (int i = 0; i < colliders.Count; i++)
			{
				bodies[i] = colliders[i].attachedRigidbody;
				shapes[i] = colliders[i].GetShape();
			}

			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					Rigidbody2D ba = bodies[i], bb = bodies[j];
					if (ba != null && ba == bb)
						continue;
					bool trigger = a.isTrigger || b.isTrigger;
					RigidbodyType2D ta = TypeOf(ba), tb = TypeOf(bb);
					if (ta == RigidbodyType2D.Static && tb == RigidbodyType2D.Static)
						continue;
					if (!trigger && ta != RigidbodyType2D.Dynamic && tb != RigidbodyType2D.Dynamic)
						continue;
					if (!shapes[i].MayTouch(shapes[j], ContactOffset) || Joined(joints, ba, bb))
						continue;
					float depth = Shape.Collide(shapes[i], shapes[j], out Vector2 n, out Vector2 point);
					if (depth <= -ContactOffset)
						continue;

					var pair = new Pair(a, b, trigger);
					now[pair] = new[] { ba, bb };
					bool entered = !_touching.ContainsKey(pair);
					if (trigger)
					{
						string method = entered ? "OnTriggerEnter2D" : "OnTriggerStay2D";
						messages.Add(new Message(a, method, b));
						messages.Add(new Message(b, method, a));
						continue;
					}
					Vector2 va = Velocity(ba), vb = Velocity(bb);
					Separate(ba, bb, n, depth);
					shapes[i] = a.GetShape();
					shapes[j] = b.GetShape();
					string name = entered ? "OnCollisionEnter2D" : "OnCollisionStay2D";
					// Each collision gets a single contact point here, and the point comes from
					// Collide. Unity can report two contact points for one pair, for example a box
					// resting flat on another box.
					var contactA = new ContactPoint2D(point, -n, -depth, b, a, vb - va);
					var contactB = new ContactPoint2D(point, n, -depth, a, b, va - vb);
					messages.Add(new Message(a, name, new Collision2D(b, a, bb, ba, vb - va, new[] { contactA })));
					messages.Add(new Message(b, name, new Collision2D(a, b, ba, bb, va - vb, new[] { contactB })));
				}
			}

			foreach (KeyValuePair<Pair, Rigidbody2D[]> old in _touching)
			{
				if (now.ContainsKey(old.Key))
					continue;
				Collider2D a = old.Key.A, b = old.Key.B;
				Rigidbody2D ba = old.Value[0], bb = old.Value[1];
				if (old.Key.Trigger)
				{
					messages.Add(new Message(a, "OnTriggerExit2D", b));
					messages.Add(new Message(b, "OnTriggerExit2D", a));
				}
				else
				{
					messages.Add(new Message(a, "OnCollisionExit2D", new Collision2D(b, a, bb, ba, Vector2.zero, new ContactPoint2D[0])));
					messages.Add(new Message(b, "OnCollisionExit2D", new Collision2D(a, b, ba, bb, Vector2.zero, new ContactPoint2D[0])));
				}
			}
			_touching = now;
			return messages;
		}

		private static Vector2 Velocity(Rigidbody2D body)
		{
			return body != null ? body.velocity : Vector2.zero;
		}

		/// <summary>
		/// Pushes dynamic bodies out along the normal n (from a to b), all the way out of a
		/// non-dynamic one or half each between two dynamic ones, then removes the approaching
		/// speed along n (inelastic, shared by inverse mass) with a little friction across it.
		/// </summary>
		private static void Separate(Rigidbody2D ba, Rigidbody2D bb, Vector2 n, float depth)
		{
			bool da = TypeOf(ba) == RigidbodyType2D.Dynamic, db = TypeOf(bb) == RigidbodyType2D.Dynamic;
			if (depth > 0f)
			{
				if (da && db)
				{
					ba.position -= n * (depth / 2f);
					bb.position += n * (depth / 2f);
				}
				else if (da)
					ba.position -= n * depth;
				else
					bb.position += n * depth;
			}
			Vector2 relative = Velocity(bb) - Velocity(ba);
			float vn = Vector2.Dot(relative, n);
			if (vn >= 0f)
				return;
			float wa = da ? 1f / ba.mass : 0f, wb = db ? 1f / bb.mass : 0f;
			Vector2 t = new Vector2(-n.y, n.x);
			float maxFriction = -vn * Friction;
			float vt = Mathf.Clamp(Vector2.Dot(relative, t), -maxFriction, maxFriction);
			// Only linear velocity changes in this stub. Off-centre contacts never make a body
			// spin, unlike Unity, which also applies an angular impulse at the contact point.
			Vector2 change = (n * vn + t * vt) / (wa + wb);
			if (da)
				ba.velocity += change * wa;
			if (db)
				bb.velocity -= change * wb;
		}

		/// <summary>A message for a collider: sent to its GameObject and to its body's GameObject when that differs.</summary>
		private struct Message
		{
			private readonly Collider2D _receiver;
			private readonly string _method;
			private readonly object _arg;

			public Message(Collider2D receiver, string method, object arg)
			{
				_receiver = receiver;
				_method = method;
				_arg = arg;
			}

			public void Send()
			{
				if (_receiver == null || _receiver.gameObject == null)
					return;
				GameObject own = _receiver.gameObject;
				Messages.Send(own, _method, _arg);
				Rigidbody2D body = _receiver.attachedRigidbody;
				if (body != null && body.gameObject != own)
					Messages.Send(body.gameObject, _method, _arg);
			}
		}

		/// <summary>Unordered pair of colliders (by reference) and whether it is a trigger contact.</summary>
		private readonly struct Pair : IEquatable<Pair>
		{
			public readonly Collider2D A;
			public readonly Collider2D B;
			public readonly bool Trigger;

			public Pair(Collider2D a, Collider2D b, bool trigger)
			{
				A = a;
				B = b;
				Trigger = trigger;
			}

			public bool Equals(Pair other)
			{
				return Trigger == other.Trigger &&
					((ReferenceEquals(A, other.A) && ReferenceEquals(B, other.B)) || (ReferenceEquals(A, other.B) && ReferenceEquals(B, other.A)));
			}

			public override bool Equals(object obj) { return obj is Pair p && Equals(p); }
			public override int GetHashCode() { return RuntimeHelpers.GetHashCode(A) ^ RuntimeHelpers.GetHashCode(B) ^ (Trigger ? 1 : 0); }
		}

		/// <summary>A collider's shape in world space: a circle, or a box turned by an angle.</summary>
		internal struct Shape
		{
			public bool IsCircle;
			public Vector2 Center;
			public float Radius;
			public Vector2 Half;
			public Vector2 AxisX;
			public Vector2 AxisY;

			public static Shape Circle(Vector2 center, float radius)
			{
				return new Shape { IsCircle = true, Center = center, Radius = radius };
			}

			public static Shape Box(Vector2 center, Vector2 half, float degrees)
			{
				float a = degrees * Mathf.Deg2Rad;
				float c = (float)Math.Cos(a), s = (float)Math.Sin(a);
				return new Shape { Center = center, Half = half, AxisX = new Vector2(c, s), AxisY = new Vector2(-s, c) };
			}

			/// <summary>Quick test on bounding circles: false when the shapes are surely further apart than gap.</summary>
			public bool MayTouch(Shape other, float gap)
			{
				float reach = (IsCircle ? Radius : Half.magnitude) + (other.IsCircle ? other.Radius : other.Half.magnitude) + gap;
				return (other.Center - Center).sqrMagnitude <= reach * reach;
			}

			private Vector2 ToLocal(Vector2 p) { return DirToLocal(p - Center); }
			private Vector2 DirToLocal(Vector2 d) { return new Vector2(Vector2.Dot(d, AxisX), Vector2.Dot(d, AxisY)); }
			private Vector2 ToWorld(Vector2 l) { return Center + DirToWorld(l); }
			private Vector2 DirToWorld(Vector2 l) { return AxisX * l.x + AxisY * l.y; }

			public bool Contains(Vector2 p, float tolerance = 0f)
			{
				if (IsCircle)
					return (p - Center).magnitude <= Radius + tolerance;
				Vector2 l = ToLocal(p);
				return Math.Abs(l.x) <= Half.x + tolerance && Math.Abs(l.y) <= Half.y + tolerance;
			}

			/// <summary>Distance t along the unit direction d where the ray enters the shape (0 when it starts inside).</summary>
			public bool Raycast(Vector2 o, Vector2 d, out float t, out Vector2 normal)
			{
				t = 0f;
				normal = -d;
				if (Contains(o))
					return true;
				if (IsCircle)
				{
					Vector2 m = o - Center;
					float b = Vector2.Dot(m, d), c = m.sqrMagnitude - Radius * Radius;
					float disc = b * b - c;
					if (disc < 0f)
						return false;
					t = -b - (float)Math.Sqrt(disc);
					normal = (o + d * t - Center).normalized;
					return t >= 0f;
				}
				Vector2 lo = ToLocal(o), ld = DirToLocal(d);
				float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
				Vector2 ln = Vector2.zero;
				for (int i = 0; i < 2; i++)
				{
					float h = Half[i], p = lo[i], v = ld[i];
					if (Math.Abs(v) < 1e-9f)
					{
						if (Math.Abs(p) > h)
							return false;
						continue;
					}
					float t1 = (-h - p) / v, t2 = (h - p) / v;
					float enter = Math.Min(t1, t2);
					if (enter > tmin)
					{
						tmin = enter;
						ln = Vector2.zero;
						ln[i] = v > 0f ? -1f : 1f;
					}
					tmax = Math.Min(tmax, Math.Max(t1, t2));
				}
				if (tmin > tmax || tmin < 0f)
					return false;
				t = tmin;
				normal = DirToWorld(ln);
				return true;
			}

			/// <summary>Overlap depth (negative: the gap), normal from a to b and a contact point.</summary>
			public static float Collide(Shape a, Shape b, out Vector2 normal, out Vector2 point)
			{
				if (a.IsCircle && b.IsCircle)
				{
					Vector2 d = b.Center - a.Center;
					float dist = d.magnitude;
					normal = dist > 1e-6f ? d / dist : Vector2.up;
					float depth = a.Radius + b.Radius - dist;
					point = a.Center + normal * (a.Radius - depth / 2f);
					return depth;
				}
				if (!a.IsCircle && b.IsCircle)
					return BoxCircle(a, b.Center, b.Radius, out normal, out point);
				if (a.IsCircle)
				{
					float depth = BoxCircle(b, a.Center, a.Radius, out normal, out point);
					normal = -normal;
					return depth;
				}
				return BoxBox(a, b, out normal, out point);
			}

			private static float BoxCircle(Shape box, Vector2 center, float radius, out Vector2 normal, out Vector2 point)
			{
				Vector2 l = box.ToLocal(center);
				Vector2 h = box.Half;
				Vector2 closest = new Vector2(Mathf.Clamp(l.x, -h.x, h.x), Mathf.Clamp(l.y, -h.y, h.y));
				if (closest.x != l.x || closest.y != l.y)
				{
					Vector2 diff = l - closest;
					float dist = diff.magnitude;
					normal = box.DirToWorld(diff / dist);
					point = box.ToWorld(closest);
					return radius - dist;
				}
				// The centre is inside: out through the nearest side.
				float dx = h.x - Math.Abs(l.x), dy = h.y - Math.Abs(l.y);
				Vector2 ln;
				if (dx < dy)
				{
					ln = new Vector2(l.x >= 0f ? 1f : -1f, 0f);
					closest.x = h.x * ln.x;
				}
				else
				{
					ln = new Vector2(0f, l.y >= 0f ? 1f : -1f);
					closest.y = h.y * ln.y;
				}
				normal = box.DirToWorld(ln);
				point = box.ToWorld(closest);
				return radius + Math.Min(dx, dy);
			}

			private static float BoxBox(Shape a, Shape b, out Vector2 normal, out Vector2 point)
			{
				Vector2 d = b.Center - a.Center;
				float best = float.PositiveInfinity;
				normal = Vector2.up;
				foreach (Vector2 u in new[] { a.AxisX, a.AxisY, b.AxisX, b.AxisY })
				{
					float ra = a.Half.x * Math.Abs(Vector2.Dot(a.AxisX, u)) + a.Half.y * Math.Abs(Vector2.Dot(a.AxisY, u));
					float rb = b.Half.x * Math.Abs(Vector2.Dot(b.AxisX, u)) + b.Half.y * Math.Abs(Vector2.Dot(b.AxisY, u));
					float dist = Vector2.Dot(d, u);
					float overlap = ra + rb - Math.Abs(dist);
					if (overlap < best)
					{
						best = overlap;
						normal = dist >= 0f ? u : -u;
					}
				}
				// Contact point: the average of the corners inside the other box.
				Vector2 sum = Vector2.zero;
				int count = 0;
				foreach (var (from, to) in new[] { (a, b), (b, a) })
				{
					for (int i = 0; i < 4; i++)
					{
						Vector2 corner = from.ToWorld(new Vector2(i % 2 == 0 ? -from.Half.x : from.Half.x, i < 2 ? -from.Half.y : from.Half.y));
						if (to.Contains(corner, ContactOffset))
						{
							sum += corner;
							count++;
						}
					}
				}
				point = count > 0 ? sum / count : (a.Center + b.Center) / 2f;
				return best;
			}
		}
	}
}
