// Replacement for DOTween, written from its callers in src/.

using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening {

	/// <summary>Makes and starts the value tweens behind the DO* shortcuts; snapping rounds values to whole numbers.</summary>
	internal static class Tweens {

		internal static Tweener Run(object target, DOGetter<float> getter, DOSetter<float> setter, float end,
			float duration, bool snapping = false) {
			return TweenDriver.Add(new ValueTweener<float>(target, getter, setter, end, duration,
				(a, b, t) => Lerp.Snap(Lerp.Unclamped(a, b, t), snapping)));
		}

		internal static Tweener Run(object target, DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 end,
			float duration, bool snapping = false) {
			return TweenDriver.Add(new ValueTweener<Vector2>(target, getter, setter, end, duration,
				(a, b, t) => Lerp.Snap(Lerp.Unclamped(a, b, t), snapping)));
		}

		internal static Tweener Run(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 end,
			float duration, bool snapping = false) {
			return TweenDriver.Add(new ValueTweener<Vector3>(target, getter, setter, end, duration,
				(a, b, t) => Lerp.Snap(Lerp.Unclamped(a, b, t), snapping)));
		}

		internal static Tweener Run(object target, DOGetter<Color> getter, DOSetter<Color> setter, Color end,
			float duration) {
			return TweenDriver.Add(new ValueTweener<Color>(target, getter, setter, end, duration, Lerp.Unclamped));
		}
	}
}
