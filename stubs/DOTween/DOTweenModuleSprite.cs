// Replacement for DOTween, written from its callers in src/.

using UnityEngine;

namespace DG.Tweening {

	/// <summary>Tweens of a SpriteRenderer. Each tween's target is the receiver.</summary>
	public static class DOTweenModuleSprite {

		/// <summary>Tweens only the alpha of color; the other channels stay free.</summary>
		public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) {
			return Tweens.Run(target, () => target.color.a, alpha => {
				Color color = target.color;
				color.a = alpha;
				target.color = color;
			}, endValue, duration);
		}
	}
}
