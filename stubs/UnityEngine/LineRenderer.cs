// Stand-in for the Unity engine: LineRenderer, draws a line through points (state only).
using System;

namespace UnityEngine
{
	/// <summary>A line's points and widths, kept as plain values.</summary>
	public sealed class LineRenderer : Renderer
	{
		private Vector3[] _positions = new Vector3[2];

		public float startWidth { get; set; } = 1f;

		/// <summary>Number of points; growing keeps the existing ones and adds zero points.</summary>
		public int positionCount
		{
			get { return _positions.Length; }
			set { Array.Resize(ref _positions, Math.Max(0, value)); }
		}

		public void SetPosition(int index, Vector3 position) { _positions[index] = position; }
	}
}
