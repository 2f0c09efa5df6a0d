// Stand-in for the Unity engine: Transform, position, rotation and scale in a hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Local position, rotation and scale, composed through the parents into world values
	/// (a point p of this transform is at parent.TransformPoint(localPosition + localRotation * (localScale * p))).
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal Vector3 localPositionField = Vector3.zero;
		internal Quaternion localRotationField = Quaternion.identity;
		internal Vector3 localScaleField = Vector3.one;
		internal Transform parentField;
		internal List<Transform> children = new List<Transform>();

		/// <summary>Takes the place of another transform (RectTransform replacing the Transform).</summary>
		internal void TakeOver(Transform old)
		{
			localPositionField = old.localPositionField;
			localRotationField = old.localRotationField;
			localScaleField = old.localScaleField;
			parentField = old.parentField;
			children = old.children;
			if (parentField != null)
			{
				parentField.children[parentField.children.IndexOf(old)] = this;
			}
			foreach (Transform child in children)
			{
				child.parentField = this;
			}
		}

		// ---- Local and world values --------------------------------------------------------------

		public Vector3 localPosition
		{
			get { return localPositionField; }
			set { localPositionField = value; }
		}

		public Quaternion localRotation
		{
			get { return localRotationField; }
			set { localRotationField = value; }
		}

		public Vector3 localScale
		{
			get { return localScaleField; }
			set { localScaleField = value; }
		}

		public Vector3 position
		{
			get { return parentField == null ? localPositionField : parentField.TransformPoint(localPositionField); }
			set { localPositionField = parentField == null ? value : parentField.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentField == null ? localRotationField : parentField.rotation * localRotationField; }
			set { localRotationField = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 lossyScale
		{
			get { return parentField == null ? localScaleField : Vector3.Scale(parentField.lossyScale, localScaleField); }
		}

		// ---- Points and directions ---------------------------------------------------------------

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = localPositionField + localRotationField * Vector3.Scale(localScaleField, point);
			return parentField == null ? p : parentField.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 p = parentField == null ? position : parentField.InverseTransformPoint(position);
			p = Quaternion.Inverse(localRotationField) * (p - localPositionField);
			return new Vector3(Divide(p.x, localScaleField.x), Divide(p.y, localScaleField.y), Divide(p.z, localScaleField.z));
		}

		private static float Divide(float a, float b) { return b == 0f ? 0f : a / b; }

		// ---- Movement ----------------------------------------------------------------------------

		/// <summary>Rotates by Euler angles in local space.</summary>
		public void Rotate(Vector3 eulers) { localRotationField = localRotationField * Quaternion.Euler(eulers); }

		// ---- Hierarchy ---------------------------------------------------------------------------

		public Transform parent
		{
			get { return parentField; }
			set { SetParent(value, true); }
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.parentField != null)
				{
					t = t.parentField;
				}
				return t;
			}
		}

		public int childCount { get { return children.Count; } }

		public void SetParent(Transform p) { SetParent(p, true); }

		/// <summary>Re-parents; with worldPositionStays the world position, rotation and scale are kept.</summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == parentField)
			{
				return;
			}
			for (Transform t = parent; t != null; t = t.parentField)
			{
				if (t == this)
				{
					Debug.LogError("SetParent: a transform cannot be the parent of one of its own parents");
					return;
				}
			}
			bool wasActive = go.activeInHierarchy;
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			Vector3 worldScale = lossyScale;
			parentField?.children.Remove(this);
			parentField = parent;
			parentField?.children.Add(this);
			if (worldPositionStays)
			{
				position = worldPosition;
				rotation = worldRotation;
				Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
				localScaleField = new Vector3(Divide(worldScale.x, ps.x), Divide(worldScale.y, ps.y), Divide(worldScale.z, ps.z));
			}
			Engine.ParentChanged(go, wasActive);
		}

		/// <summary>
		/// An out-of-range index throws ArgumentOutOfRangeException from the list in this stub,
		/// while Unity throws a UnityException saying the transform child is out of bounds.
		/// </summary>
		public Transform GetChild(int index) { return children[index]; }

		/// <summary>The descendant at a path of child names, such as "a/b"; null if none.</summary>
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in t.children)
				{
					if (child.name == part)
					{
						next = child;
						break;
					}
				}
				if (next == null)
				{
					return null;
				}
				t = next;
			}
			return t;
		}

		public void SetSiblingIndex(int index)
		{
			// A root transform keeps its place in this stub, while Unity moves it among the
			// scene's root objects.
			if (parentField != null)
			{
				List<Transform> siblings = parentField.children;
				siblings.Remove(this);
				siblings.Insert(Mathf.Clamp(index, 0, siblings.Count), this);
			}
		}

		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

		/// <summary>Enumerates the direct children.</summary>
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}
}
