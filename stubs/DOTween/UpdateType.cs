// Replacement for DOTween, written from its callers in src/.

namespace DG.Tweening {

	/// <summary>Which loop advances a tween: Update (Normal), LateUpdate (Late) or each fixed step (Fixed).</summary>
	public enum UpdateType {
		Normal,
		Late,
		Fixed
	}
}
