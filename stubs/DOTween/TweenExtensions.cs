// Replacement for DOTween, written from its callers in src/.

namespace DG.Tweening {

	/// <summary>Control and state of a made tween.</summary>
	public static class TweenExtensions {

		/// <summary>Stops the tween where it is, without OnComplete; with complete it first jumps to its end and completes.</summary>
		public static void Kill(this Tween t, bool complete = false) {
			if (complete) {
				t.Complete();
			}
			t.active = false;
		}
	}
}
