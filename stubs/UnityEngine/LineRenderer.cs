// Stand-in for the Unity engine: LineRenderer, draws a line through points (state only).
using System;

namespace UnityEngine
{
	/// <summary>A line's points and widths, kept as plain values.</summary>
	public sealed class LineRenderer : Renderer
	{
		private Vector3[] _positions = new Vector3[2];

		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public float widthMultiplier { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;
		public bool useWorldSpace { get; set; } = true;
		public bool loop { get; set; }

		/// <summary>Number of points; growing keeps the existing ones and adds zero points.</summary>
		public int positionCount
		{
			get { return _positions.Length; }
			set { Array.Resize(ref _positions, Math.Max(0, value)); }
		}

		public void SetPosition(int index, Vector3 position) { _positions[index] = position; }
		public Vector3 GetPosition(int index) { return _positions[index]; }

		public void SetPositions(Vector3[] positions)
		{
			Array.Copy(positions, _positions, Math.Min(positions.Length, _positions.Length));
		}

		public int GetPositions(Vector3[] positions)
		{
			int n = Math.Min(positions.Length, _positions.Length);
			Array.Copy(_positions, positions, n);
			return n;
		}
	}
}
