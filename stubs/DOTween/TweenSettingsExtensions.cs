// Replacement for DOTween, written from its callers in src/.

namespace DG.Tweening {

	/// <summary>Chained settings of a tween; each returns the tween itself, typed as it was.</summary>
	public static class TweenSettingsExtensions {

		/// <summary>The curve of the tween (OutQuad when not set).</summary>
		public static T SetEase<T>(this T t, Ease ease) where T : Tween {
			t.ease = ease;
			return t;
		}

		/// <summary>Seconds to wait before the tween reads its start value and begins.</summary>
		public static T SetDelay<T>(this T t, float delay) where T : Tween {
			t.delay = delay;
			return t;
		}

		/// <summary>Called once when the tween reaches its end (not when it is killed).</summary>
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween {
			t.onComplete = action;
			return t;
		}

		/// <summary>Called after each step that changes the value, the last one included.</summary>
		public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween {
			t.onUpdate = action;
			return t;
		}

		/// <summary>Which loop advances the tween: Fixed runs it on fixed steps with Time.fixedDeltaTime.</summary>
		public static T SetUpdate<T>(this T t, UpdateType updateType) where T : Tween {
			t.updateType = updateType;
			return t;
		}
	}
}
