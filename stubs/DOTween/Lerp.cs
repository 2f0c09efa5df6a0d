// Replacement for DOTween, written from its callers in src/.

using UnityEngine;

namespace DG.Tweening {

	/// <summary>Unclamped interpolation of the tweened value types (eases may overshoot 0..1).</summary>
	internal static class Lerp {

		internal static float Unclamped(float a, float b, float t) {
			return a + (b - a) * t;
		}

		internal static Vector2 Unclamped(Vector2 a, Vector2 b, float t) {
			return new Vector2(Unclamped(a.x, b.x, t), Unclamped(a.y, b.y, t));
		}

		internal static Vector3 Unclamped(Vector3 a, Vector3 b, float t) {
			return new Vector3(Unclamped(a.x, b.x, t), Unclamped(a.y, b.y, t), Unclamped(a.z, b.z, t));
		}

		internal static Color Unclamped(Color a, Color b, float t) {
			return new Color(Unclamped(a.r, b.r, t), Unclamped(a.g, b.g, t), Unclamped(a.b, b.b, t), Unclamped(a.a, b.a, t));
		}

		internal static float Snap(float value, bool snapping) {
			return snapping ? Mathf.Round(value) : value;
		}

		internal static Vector2 Snap(Vector2 value, bool snapping) {
			return snapping ? new Vector2(Mathf.Round(value.x), Mathf.Round(value.y)) : value;
		}

		internal static Vector3 Snap(Vector3 value, bool snapping) {
			return snapping ? new Vector3(Mathf.Round(value.x), Mathf.Round(value.y), Mathf.Round(value.z)) : value;
		}
	}
}
