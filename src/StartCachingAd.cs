/*
 * Starts caching an interstitial ad when this component starts, since ShouldShowAd returns true.
 */
using UnityEngine;



public class StartCachingAd : MonoBehaviour
{

    void Start()
    {
        if (ShouldShowAd())
        {
			ElsaRex.Ads.Ads.native.interstitial.Cache();
        }
    }

    private bool ShouldShowAd()
    {
		return true;
    }
}
