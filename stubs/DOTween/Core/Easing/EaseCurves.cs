// Replacement for DOTween, written from its callers in src/.

using System;

namespace DG.Tweening.Core.Easing {

	/// <summary>The ease curves: each maps elapsed time 0..1 to progress, 0 at 0 and exactly 1 at 1.</summary>
	public static class EaseCurves {

		private const float BackOvershoot = 1.70158f;

		public static float Evaluate(Ease ease, float t) {
			if (t <= 0) {
				return 0;
			}
			if (t >= 1) {
				return 1;
			}
			switch (ease) {
				case Ease.Linear: return t;
				case Ease.OutQuad: return 1 - (1 - t) * (1 - t);
				case Ease.OutSine: return MathF.Sin(t * MathF.PI / 2);
				case Ease.InOutSine: return (1 - MathF.Cos(t * MathF.PI)) / 2;
				case Ease.OutCubic: return 1 - MathF.Pow(1 - t, 3);
				case Ease.InOutQuart: return t < 0.5f ? 8 * MathF.Pow(t, 4) : 1 - MathF.Pow(2 - 2 * t, 4) / 2;
				case Ease.OutExpo: return 1 - MathF.Pow(2, -10 * t);
				case Ease.InOutExpo: return t < 0.5f ? MathF.Pow(2, 20 * t - 10) / 2 : 1 - MathF.Pow(2, 10 - 20 * t) / 2;
				// Decaying sine with a period of 0.3: overshoots, then settles on 1.
				case Ease.OutElastic: return 1 + MathF.Pow(2, -10 * t) * MathF.Sin((t - 0.075f) * 2 * MathF.PI / 0.3f);
				// Pulls back below 0 first, then goes to 1.
				case Ease.InBack: return t * t * ((BackOvershoot + 1) * t - BackOvershoot);
				// Goes past 1, then comes back to it.
				case Ease.OutBack: {
					float u = t - 1;
					return 1 + u * u * ((BackOvershoot + 1) * u + BackOvershoot);
				}
				case Ease.OutBounce: return Bounce(t);
				default: throw new ArgumentOutOfRangeException(nameof(ease), ease, null);
			}
		}

		// Falls to 1 and bounces three times, each bounce a parabola lower than the last.
		private static float Bounce(float t) {
			const float k = 7.5625f, d = 2.75f;
			if (t < 1 / d) {
				return k * t * t;
			}
			if (t < 2 / d) {
				t -= 1.5f / d;
				return k * t * t + 0.75f;
			}
			if (t < 2.5f / d) {
				t -= 2.25f / d;
				return k * t * t + 0.9375f;
			}
			t -= 2.625f / d;
			return k * t * t + 0.984375f;
		}
	}
}
