// Replacement for DOTween, written from its callers in src/.

namespace DG.Tweening {

	/// <summary>A tween's OnUpdate or OnComplete callback.</summary>
	public delegate void TweenCallback();
}
