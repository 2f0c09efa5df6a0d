// Replacement for DOTween, written from its callers in src/.

namespace DG.Tweening {

	/// <summary>Shape of a tween over its duration (curves in DG.Tweening.Core.Easing.EaseCurves).</summary>
	public enum Ease {
		Linear,
		/// <summary>The default of a tween without SetEase.</summary>
		OutQuad,
		OutSine,
		InOutSine,
		OutCubic,
		InOutQuart,
		OutExpo,
		InOutExpo,
		OutElastic,
		InBack,
		OutBack,
		OutBounce
	}
}
