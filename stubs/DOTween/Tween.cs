// Replacement for DOTween, written from its callers in src/.

using DG.Tweening.Core.Easing;
using UnityEngine;

namespace DG.Tweening {

	/// <summary>
	/// A running animation. It waits its delay, reads its start value, moves to its end value over its duration
	/// with its ease, then completes and is removed (killed). Settings come from TweenSettingsExtensions.
	/// </summary>
	public abstract class Tween {

		/// <summary>What DOKill(target) finds the tween by; a destroyed Unity object as target kills the tween.</summary>
		public object target { get; internal set; }

		internal float duration;
		internal float delay;
		internal Ease ease = Ease.OutQuad;
		internal UpdateType updateType = UpdateType.Normal;
		internal TweenCallback onUpdate;
		internal TweenCallback onComplete;

		/// <summary>False once killed or completed.</summary>
		internal bool active = true;

		private bool _started;
		private float _time;

		/// <summary>Reads the start value from what is animated.</summary>
		protected abstract void ReadStart();

		/// <summary>Applies the value at eased progress (may leave 0..1 for overshooting eases).</summary>
		protected abstract void ApplyProgress(float progress);

		/// <summary>Applies the exact end value.</summary>
		protected abstract void ApplyEnd();

		/// <summary>Advances the tween by deltaTime seconds.</summary>
		internal void Step(float deltaTime) {
			if (!active) {
				return;
			}
			if (target is Object unityObject && unityObject == null) {
				active = false;
				return;
			}
			_time += deltaTime;
			if (_time < delay) {
				return;
			}
			Start();
			float elapsed = _time - delay;
			if (elapsed < duration) {
				ApplyProgress(EaseCurves.Evaluate(ease, elapsed / duration));
				onUpdate?.Invoke();
			} else {
				Complete();
			}
		}

		/// <summary>Jumps to the end value, then calls OnUpdate and OnComplete (once) and stops.</summary>
		internal void Complete() {
			if (!active) {
				return;
			}
			Start();
			ApplyEnd();
			onUpdate?.Invoke();
			// OnUpdate may have killed it.
			if (!active) {
				return;
			}
			active = false;
			onComplete?.Invoke();
		}

		private void Start() {
			if (!_started) {
				_started = true;
				ReadStart();
			}
		}
	}
}
