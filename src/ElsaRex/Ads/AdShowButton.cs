/*
 * Plays the interstitial or rewarded ad chosen in the inspector when the UI element is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace ElsaRex.Ads {
    public class AdShowButton : MonoBehaviour, IPointerClickHandler { 

        [SerializeField] private Type _adType;

        enum Type {

            INTERSTITIAL,
            REWARDED

        }

        #region MonoBehaviour

        public void OnPointerClick (PointerEventData eventData) {

            if (_adType == Type.INTERSTITIAL) {

                // Show is ignored unless caching has already finished, so a first click may only
                // start loading and a later click plays the ad.
                Ads.native.interstitial.Cache ();
                Ads.native.interstitial.Show ();

            } else if (_adType == Type.REWARDED) {

                Ads.native.rewarded.Cache ();
                Ads.native.rewarded.Show ();
            }

        }
        #endregion
    }
}
