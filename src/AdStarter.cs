/*
 * Shows an interstitial ad, if one is ready, on every Start of this component except the first. A
 * static counter shared by all instances tracks the Starts, so the first one skips the ad.
 */
using UnityEngine;
using ElsaRex.Ads;



public class AdStarter : MonoBehaviour
{
    static int _count = 0;

    void Start()
    {
        if (ShouldShowAd())
        {
            ShowAd();
        }
        _count += 1;
    }

    private void ShowAd()
    {
        AdSystem ads = Ads.native;
        if (ads.interstitial.IsReady())
        {
            ads.interstitial.Show();
        }
    }

    private bool ShouldShowAd()
    {
        if (_count <= 0)
        {
            return false;
        }
        return true;
    }
}
