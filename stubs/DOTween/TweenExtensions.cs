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

		/// <summary>Whether the tween is still running (or waiting its delay): not completed, not killed.</summary>
		public static bool IsActive(this Tween t) {
			return t != null && t.active;
		}

		/// <summary>Whether the tween is playing; tweens cannot be paused here, so the same as IsActive.</summary>
		public static bool IsPlaying(this Tween t) {
			return t.IsActive();
		}
	}
}
