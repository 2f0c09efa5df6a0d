// Replacement for DOTween, written from its callers in src/.

namespace DG.Tweening.Core {

	/// <summary>Reads the current value of what a tween animates.</summary>
	public delegate T DOGetter<out T>();
}
