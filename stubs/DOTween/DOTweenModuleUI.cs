// Replacement for DOTween, written from its callers in src/.

using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening {

	/// <summary>Tweens of UI components. Each tween's target is the receiver.</summary>
	public static class DOTweenModuleUI {

		/// <summary>Tweens fillAmount to endValue (clamped to 0..1).</summary>
		public static Tweener DOFillAmount(this Image target, float endValue, float duration) {
			return Tweens.Run(target, () => target.fillAmount, value => target.fillAmount = value, Mathf.Clamp01(endValue),
				duration);
		}

		public static Tweener DOColor(this Image target, Color endValue, float duration) {
			return Tweens.Run(target, () => target.color, value => target.color = value, endValue, duration);
		}

		public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false) {
			return Tweens.Run(target, () => target.sizeDelta, value => target.sizeDelta = value, endValue, duration, snapping);
		}

		public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false) {
			return Tweens.Run(target, () => target.anchoredPosition, value => target.anchoredPosition = value, endValue,
				duration, snapping);
		}

		public static Tweener DOVerticalNormalizedPos(this ScrollRect target, float endValue, float duration,
			bool snapping = false) {
			return Tweens.Run(target, () => target.verticalNormalizedPosition,
				value => target.verticalNormalizedPosition = value, endValue, duration, snapping);
		}
	}
}
