using System.Collections.Generic;
using ElsaRex.Ads;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Adds to the Menu scene the ad parts (caching, the start ad, the cache and show buttons, the
/// preloader spinner in Resources) and the small parts a menu holds (version label, garbage
/// collection, a turning image, a colour lerp, the keyboard test mover).
/// </summary>
public static class MenuAds
{
	public static void Build()
	{
		Make.Add<AdStarter>(Make.Object("AdStarter"));
		Make.Add<StartCachingAd>(Make.Object("StartCachingAd"));
		GameObject canvas = GameObject.Find("Canvas");
		Transform root = canvas != null ? canvas.transform : Make.Object("MenuAdsCanvas").AddComponent<Canvas>().transform;
		AdButton<AdCacheButton>("CacheInterstitial", root, 0);
		AdButton<AdShowButton>("ShowInterstitial", root, 0);
		AdButton<AdCacheButton>("CacheRewarded", root, 1);
		AdButton<AdShowButton>("ShowRewarded", root, 1);
		Host.RegisterResource("preloader", Host.Prefab("preloader", go =>
		{
			go.AddComponent<RectTransform>();
			go.AddComponent<Preloader>();
		}));

		Make.Add<VersionNumber>(Make.Add<Text>(Make.Object("VersionNumber", root), "text", "v[VERSION]").gameObject);
		Make.Add<GarbageCollection>(Make.Object("GarbageCollection"));
		Make.Add<RotateAnimation>(Make.Add<Image>(Make.Object("RotateAnimation", root)).gameObject, "speed", new Vector3(0f, 0f, -90f));
		GameObject lerp = Make.Object("LerpSpriteColorEffect");
		var item = new LerpSpriteColorEffect.ColorItem { colorStart = Color.white, colorEnd = Color.red, target = lerp.AddComponent<SpriteRenderer>() };
		Make.Add<LerpSpriteColorEffect>(lerp, "_colorItems", new List<LerpSpriteColorEffect.ColorItem> { item });
		// The keyboard test mover: no gravity and no collider, so only its keys move it, apart from the menu.
		GameObject mover = Make.Object("MovementTest", null, 20f, 0f);
		Make.Add<Rigidbody2D>(mover, "gravityScale", 0f);
		Make.Add<MovementTest>(mover, "_useJump", true);
	}

	/// <summary>
	/// A cache or show button for an ad kind (0 interstitial, 1 rewarded).
	/// </summary>
	private static void AdButton<T>(string name, Transform root, int adType) where T : Component
	{
		Make.Add<T>(Make.Add<Image>(Make.Object(name, root)).gameObject, "_adType", adType);
	}
}
