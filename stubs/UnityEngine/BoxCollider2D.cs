// Stand-in for the Unity engine: BoxCollider2D, a rectangle collider.
using System;

namespace UnityEngine
{
	/// <summary>Rectangle of size (local units) around offset; scaled by lossyScale, turned with the transform's z angle.</summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;

		internal override Physics2D.Shape GetShape()
		{
			Vector3 scale = transform.lossyScale;
			Vector2 half = new Vector2(Math.Abs(size.x * scale.x) / 2f, Math.Abs(size.y * scale.y) / 2f);
			return Physics2D.Shape.Box(WorldCenter(), half, transform.eulerAngles.z);
		}
	}
}
