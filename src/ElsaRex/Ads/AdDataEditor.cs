/*
 * Ad data variant that reports caching and showing as complete right after running the base steps.
 */
using UnityEngine;

namespace ElsaRex.Ads
{
	public class AdDataEditor : AdData
	{
	    protected override void LoadToCache()
	    {
	        base.LoadToCache();
	        CacheCompleted();
	    }

	    protected override void ShowAd()
	    {
	        base.ShowAd();
	        Completed();
	    }
	}
}
