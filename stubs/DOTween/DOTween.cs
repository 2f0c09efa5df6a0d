// Replacement for DOTween, written from its callers in src/.

using DG.Tweening.Core;

namespace DG.Tweening {

	/// <summary>Makes generic tweens and kills tweens by target.</summary>
	public static class DOTween {

		/// <summary>Tweens a float read by getter and written by setter to endValue (no target).</summary>
		public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) {
			return Tweens.Run(null, getter, setter, endValue, duration);
		}

		/// <summary>Kills every running tween whose target is target; with complete they jump to their end first.</summary>
		/// <returns>How many were killed.</returns>
		public static int Kill(object target, bool complete = false) {
			TweenDriver driver = TweenDriver.Current;
			if (driver == null || target == null) {
				return 0;
			}
			int killed = 0;
			foreach (Tween tween in driver.Tweens.ToArray()) {
				if (tween.active && ReferenceEquals(tween.target, target)) {
					tween.Kill(complete);
					killed++;
				}
			}
			return killed;
		}
	}
}
