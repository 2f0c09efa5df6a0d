// Replacement for DOTween, written from its callers in src/.

namespace DG.Tweening.Core {

	/// <summary>Writes a value of what a tween animates.</summary>
	public delegate void DOSetter<in T>(T pNewValue);
}
