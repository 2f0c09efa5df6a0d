// Stand-in for the Unity engine: CircleCollider2D, a circle collider.
using System;

namespace UnityEngine
{
	/// <summary>Circle of radius (local units) around offset, scaled by the larger of lossyScale x and y.</summary>
	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;

		internal override Physics2D.Shape GetShape()
		{
			Vector3 scale = transform.lossyScale;
			return Physics2D.Shape.Circle(WorldCenter(), radius * Math.Max(Math.Abs(scale.x), Math.Abs(scale.y)));
		}
	}
}
