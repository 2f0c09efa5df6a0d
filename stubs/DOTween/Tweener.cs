// Replacement for DOTween, written from its callers in src/.

namespace DG.Tweening {

	/// <summary>A tween that animates one value from its start to an end value (see ValueTweener).</summary>
	public abstract class Tweener : Tween {
	}
}
