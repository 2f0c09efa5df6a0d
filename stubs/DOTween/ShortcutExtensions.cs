// Replacement for DOTween, written from its callers in src/.

using UnityEngine;

namespace DG.Tweening {

	/// <summary>Tweens of a Transform, and DOKill for any component. Each tween's target is the receiver.</summary>
	public static class ShortcutExtensions {

		/// <summary>Kills the tweens whose target is this component (see DOTween.Kill).</summary>
		public static int DOKill(this Component target, bool complete = false) {
			return DOTween.Kill(target, complete);
		}

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) {
			return Tweens.Run(target, () => target.position, value => target.position = value, endValue, duration, snapping);
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) {
			return Tweens.Run(target, () => target.localPosition, value => target.localPosition = value, endValue, duration,
				snapping);
		}

		/// <summary>Tweens only localPosition.x; y and z stay free for others to change meanwhile.</summary>
		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) {
			return Tweens.Run(target, () => target.localPosition.x, x => {
				Vector3 position = target.localPosition;
				position.x = x;
				target.localPosition = position;
			}, endValue, duration, snapping);
		}

		/// <summary>Rotates to the Euler angles endValue, each axis the short way round (at most 180 degrees).</summary>
		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration) {
			return TweenDriver.Add(new ValueTweener<Vector3>(target, () => target.localRotation.eulerAngles,
				euler => target.localRotation = Quaternion.Euler(euler), endValue, duration,
				(a, b, t) => new Vector3(
					a.x + Mathf.DeltaAngle(a.x, b.x) * t,
					a.y + Mathf.DeltaAngle(a.y, b.y) * t,
					a.z + Mathf.DeltaAngle(a.z, b.z) * t)));
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) {
			return Tweens.Run(target, () => target.localScale, value => target.localScale = value, endValue, duration);
		}

		/// <summary>
		/// Pushes localScale out by punch and lets it swing back and forth (vibrato half-swings, dying away) to end
		/// exactly on the scale it started from. Elasticity 1 swings as far back as out, 0 never goes below the start.
		/// </summary>
		public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10,
			float elasticity = 1) {
			int halfSwings = Mathf.Max(1, vibrato);
			float back = Mathf.Clamp01(elasticity);
			return TweenDriver.Add(new ValueTweener<Vector3>(target, () => target.localScale,
				value => target.localScale = value, punch, duration,
				(start, amount, t) => {
					float wave = Mathf.Sin(t * Mathf.PI * halfSwings);
					return start + amount * ((wave < 0 ? wave * back : wave) * (1 - t));
				}, returnsToStart: true));
		}
	}
}
