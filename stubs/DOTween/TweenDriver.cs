// Replacement for DOTween, written from its callers in src/.

using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening {

	/// <summary>
	/// Hidden object that runs the tweens: Normal ones in Update, Late ones in LateUpdate, Fixed ones each fixed
	/// step. Made on first use and kept across scene loads; when it is destroyed (e.g. the host resets everything)
	/// its tweens go with it and the next tween makes a new one.
	/// </summary>
	internal sealed class TweenDriver : MonoBehaviour {

		private static TweenDriver _instance;

		private readonly List<Tween> _tweens = new List<Tween>();

		/// <summary>The live driver, or null when there is none.</summary>
		internal static TweenDriver Current => _instance != null ? _instance : null;

		/// <summary>Starts running tween, making the driver if needed.</summary>
		internal static T Add<T>(T tween) where T : Tween {
			if (_instance == null) {
				var gameObject = new GameObject("[DOTween]");
				DontDestroyOnLoad(gameObject);
				_instance = gameObject.AddComponent<TweenDriver>();
			}
			_instance._tweens.Add(tween);
			return tween;
		}

		/// <summary>The running tweens, in the order they were made.</summary>
		internal List<Tween> Tweens => _tweens;

		private void Update() {
			Step(UpdateType.Normal, Time.deltaTime);
		}

		private void LateUpdate() {
			Step(UpdateType.Late, Time.deltaTime);
		}

		private void FixedUpdate() {
			Step(UpdateType.Fixed, Time.fixedDeltaTime);
		}

		// Tweens made during the step wait for the next one.
		private void Step(UpdateType updateType, float deltaTime) {
			int count = _tweens.Count;
			for (int i = 0; i < count; i++) {
				if (_tweens[i].updateType == updateType) {
					_tweens[i].Step(deltaTime);
				}
			}
			_tweens.RemoveAll(tween => !tween.active);
		}
	}
}
