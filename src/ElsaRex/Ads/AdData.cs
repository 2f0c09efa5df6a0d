/*
 * Tracks one ad's lifecycle in a status field and announces transitions through Action events.
 * Cache acts only from NOT_CACHED and Show only from READY. Subclasses override LoadToCache and
 * ShowAd, then report back through the protected callbacks, which set the status and fire events.
 * Completion, skip and failure restore sound and reset to NOT_CACHED, so each ad must be cached
 * again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace ElsaRex.Ads {
	public abstract class AdData {

		public enum Errors {

			NO_INTERNET,
			NO_FILL,
			ERROR,
			NOT_SUPPORTED

		}

		public enum Status {

			NOT_CACHED,

			CACHING,

			READY,

			PLAYING

		}

		/// <summary>
		/// Starts as NOT_CACHED, the enum's zero value.
		/// </summary>
		private Status _status;

        /// <summary>
        /// Empty delegates let Invoke run with no subscribers without a null check.
        /// </summary>
        public Action AdShow = delegate { };
  		public Action AdStarted = delegate { };
		public Action AdCompleted = delegate { };
		public Action AdSkipped = delegate { };
		public Action AdFailed = delegate { };

		public Action AdCachingStarted = delegate { };
		public Action AdCachingCompleted = delegate { };
		public Action AdCachingFailed = delegate { };

		protected AdData () {}

		public Status GetStatus () {

			return _status;
		}

		protected void SetStatus (Status status) {

			_status = status;
		}

		public bool IsReady () {
			return _status == Status.READY;
		}

		public bool IsCaching () {
			return _status == Status.CACHING;
		}

		public bool IsPlaying () {
			return _status == Status.PLAYING;
		}

		public void Cache () {

			if (_status != Status.NOT_CACHED) {

				return;
			}
			LoadToCache ();
		}

		public void Show () {

			if (_status != Status.READY) {

				return;
			}
			ShowAd ();
		}

		protected virtual void LoadToCache () {
			// Leaving NOT_CACHED makes further Cache calls do nothing until CachedFailed resets
			// it.
			SetStatus (Status.CACHING);
			AdCachingStarted.Invoke ();
		}

		protected virtual void ShowAd () {
			AdShow.Invoke ();
		}

		protected void CacheCompleted () {

			SetStatus (Status.READY);
			AdCachingCompleted.Invoke ();
		}

		protected void CachedFailed (Errors error) {

			SetStatus (Status.NOT_CACHED);
			AdCachingFailed.Invoke ();
		}

		protected void Started () {

			SetStatus (Status.PLAYING);
			// Sound stays off until Completed, Skipped or Failed turns it back on.
			SoundManager.script.TurnOff ();
			AdStarted.Invoke ();
		}

		protected void Completed () {

			SoundManager.script.TurnOn ();
			SetStatus (Status.NOT_CACHED);
			AdCompleted.Invoke ();
		}

		protected void Skipped () {

			SetStatus (Status.NOT_CACHED);
 
			SoundManager.script.TurnOn ();

			AdSkipped.Invoke ();
		}

		protected void Failed (Errors error) {

			SetStatus (Status.NOT_CACHED);
			SoundManager.script.TurnOn ();
			AdFailed.Invoke ();
			
		}
	}
}
