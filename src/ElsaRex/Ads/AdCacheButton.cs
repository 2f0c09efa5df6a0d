/*
 * Starts caching either an interstitial or a rewarded ad when this object is clicked. Which kind
 * it caches is set in the Inspector through the serialized ad type.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace ElsaRex.Ads
{
public class AdCacheButton : MonoBehaviour, IPointerClickHandler
	{
	    enum Type
        {
            INTERSTITIAL,
            REWARDED
        }

        [SerializeField] private Type _adType;

	    public void OnPointerClick(PointerEventData eventData)
	    {
			if(_adType == Type.INTERSTITIAL)
			{
		        Ads.native.interstitial.Cache();
			}else if(_adType == Type.REWARDED)
			{
				Ads.native.rewarded.Cache();
			}
	    }
	}
}
