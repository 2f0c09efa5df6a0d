/*
 * Drives the Menu and Level1 scenes, and some components directly, to check ads and their effect
 * on sound, the preloader spinner, small menu effects, debug keys and reload, creature draw order,
 * queued level caching and the null video recorder. Test doubles replace an ad and an audio source
 * to observe calls from outside.
 */
using System;
using System.IO;
using System.Linq;
using ElsaRex.Ads;
using NatCorderU.Core;
using NatCorderU.Core.Platforms;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Ads and the small parts, driven as typed in the Menu and Level1.
/// </summary>
public class SmallPartsTests
{
	[Fact]
	public void CachedInterstitialShowsFromSecondStart_ButtonsActOnTheirKind()
	{
		Game.Start("Menu");
		AdSystem ads = Ads.native;
		int interstitials = 0, rewardeds = 0;
		ads.interstitial.AdCompleted += () => interstitials++;
		ads.rewarded.AdCompleted += () => rewardeds++;
		ads.interstitial.Cache(); // ready already at the first start, which still shows none
		Game.Type("wait 0.5");
		Assert.True(ads.interstitial.IsReady());
		Assert.Equal(0, interstitials);

		// On the second start the cached interstitial should show once and then be ready again.
		Game.Type("load Menu", "wait 0.5");
		Assert.Equal(1, interstitials);
		Assert.True(ads.interstitial.IsReady());

		Game.Type("click CacheRewarded");
		Assert.True(ads.rewarded.IsReady());
		Game.Type("click ShowRewarded", "click ShowInterstitial");
		Assert.Equal(1, rewardeds);
		Assert.Equal(2, interstitials);
		Assert.Equal(1f, AudioListener.volume);
	}

	/// <summary>
	/// An ad that plays until it is finished, as an SDK's would.
	/// </summary>
	private class PlayingAd : AdData
	{
		/// <summary>
		/// Caching completes at once and showing reports Started but never Completed, so the ad
		/// stays playing until the test calls Finish.
		/// </summary>
		protected override void LoadToCache() { base.LoadToCache(); CacheCompleted(); }
		protected override void ShowAd() { base.ShowAd(); Started(); }
		public void Finish() { Completed(); }
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AdSilencesSoundWhilePlaying_UsersMuteKept(bool muted)
	{
		Game.Start("Menu");
		if (muted)
		{
			SoundManager.script.SetMuted();
		}
		var ad = new PlayingAd();
		Ads.native.interstitial = ad;
		Game.Type("click ShowInterstitial");
		Assert.True(ad.IsPlaying());
		Assert.Equal(0f, AudioListener.volume);
		ad.Finish();
		// Sound should come back only when the user had not muted, and the user's mute flag must
		// be left unchanged.
		Assert.Equal(muted ? 0f : 1f, AudioListener.volume);
		Assert.Equal(muted, SoundManager.script.GetIsMuted());
	}

	[Fact]
	public void PreloaderShowsOneSpinnerThatTurns()
	{
		Game.Start("Menu");
		Ads.ShowPreloader();
		// Two show calls should still give a single spinner.
		Ads.ShowPreloader();
		Game.Type("wait 0.1");
		Preloader[] spinners = UnityEngine.Object.FindObjectsOfType<Preloader>();
		Assert.Single(spinners);
		Assert.NotEqual(0f, spinners[0].transform.eulerAngles.z);
		Ads.HidePreloader();
		// The wait lets the deferred destroy happen before counting.
		Game.Type("wait 0.1");
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<Preloader>());
		Ads.ShowPreloader();
		Assert.Single(UnityEngine.Object.FindObjectsOfType<Preloader>());
	}

	[Fact]
	public void MenuSmallPartsRun_KeysMoveAndRReloads()
	{
		Game.Start("Menu");
		// Expects at least one full garbage collection during the first half second of the menu.
		int collections = GC.CollectionCount(GC.MaxGeneration);
		Game.Type("wait 0.5");
		Assert.Equal("v" + Application.version, GameObject.Find("VersionNumber").GetComponent<Text>().text);
		Assert.True(GC.CollectionCount(GC.MaxGeneration) > collections);
		var rotate = UnityEngine.Object.FindObjectOfType<RotateAnimation>();
		// The angle is speed.z multiplied by time and wrapped into 0 to 360, so a speed of 90 at 5
		// s gives 90.
		Assert.Equal(Mathf.Repeat(rotate.speed.z * Time.time, 360f), rotate.transform.eulerAngles.z, 1);
		var lerp = UnityEngine.Object.FindObjectOfType<LerpSpriteColorEffect>();
		lerp.SetRatio(0.25f);
		Assert.Equal(Color.Lerp(Color.white, Color.red, 0.25f), lerp.GetComponent<SpriteRenderer>().color);

		Rigidbody2D body = GameObject.Find("MovementTest").GetComponent<Rigidbody2D>();
		float x = body.position.x;
		Game.Type("key RightArrow 0.5");
		Assert.True(body.velocity.x > 0f && body.position.x > x);
		Game.Type("key A 1");
		Assert.True(body.velocity.x < 0f);
		Game.Type("key W");
		Assert.True(body.velocity.y > 0f);
		// R should reload the scene: the old body is destroyed and a new one starts back at the
		// original x.
		Game.Type("key R");
		// Uses Unity's implicit bool on Object, which is false once the object is destroyed.
		Assert.False(body);
		Assert.Equal(x, GameObject.Find("MovementTest").GetComponent<Rigidbody2D>().position.x);
	}

	[Fact]
	public void Level1CreaturesDrawInStartOrder_ControlsOfActiveTypeSpawned()
	{
		Game.Start("Level1");
		Game.Type("wait 0.1");
		var groups = UnityEngine.Object.FindObjectsOfType<SortingGroup>().Select(g => g.sortingOrder).OrderBy(o => o).ToList();
		Assert.Equal(Creature.livingCreatures.Count, groups.Count);
		// Orders must be consecutive from the smallest, so three creatures could sit at 10, 11 and
		// 12.
		Assert.Equal(Enumerable.Range(groups[0], groups.Count), groups);
		Transform body = Creature.livingCreatures[0].transform.Find("BodyContainer");
		Renderer arm = body.Find("ArmContainer/ArmLeft").GetComponent<Renderer>();
		Assert.Equal(new object[] { "Creatures", 500, 300 }, new object[] { arm.sortingLayerName, arm.sortingOrder,
			body.Find("FaceContainer/Gfx").GetComponent<Renderer>().sortingOrder });
		Controls controls = Assets.settings.mainControls.GetActiveControlType().controls;
		Assert.NotNull(GameObject.Find(controls.name + "(Clone)"));
	}

	[Fact]
	public void LevelCacherLoadsAtOnceOrQueuedOneAtATime()
	{
		Game.Start("Menu");
		LevelSegment a = Host.Prefab("A", go => go.AddComponent<LevelSegment>()).GetComponent<LevelSegment>();
		LevelSegment b = Host.Prefab("B", go => go.AddComponent<LevelSegment>()).GetComponent<LevelSegment>();
		// Registers both prefabs as loadable resources under Levels/A and Levels/B.
		Host.RegisterResource("Levels/A", a);
		Host.RegisterResource("Levels/B", b);
		var cacher = new GameObject("LevelCacher").AddComponent<LevelCacher>();

		// Cache takes the full Assets/Resources path and loads at once.
		cacher.Cache("Assets/Resources/Levels/A.prefab");
		Assert.Same(a, cacher.GetSegment("Assets/Resources/Levels/A.prefab"));

		cacher.CacheAsync("Levels/A.prefab");
		cacher.CacheAsync("Levels/B.prefab");
		cacher.CacheAsync("Levels/B.prefab");
		// Queued loads run one at a time: after 0.02 s only A is ready, and B is ready 0.05 s
		// later.
		Game.Type("wait 0.02");
		Assert.Same(a, cacher.GetSegment("Levels/A.prefab"));
		Assert.Null(cacher.GetSegment("Levels/B.prefab"));
		Game.Type("wait 0.05");
		Assert.Same(b, cacher.GetSegment("Levels/B.prefab"));
		// B was requested twice but should be listed once, with the asynchronous paths in request
		// order.
		Assert.Equal(new[] { "Levels/A.prefab", "Levels/B.prefab" }, Host.Get<System.Collections.Generic.List<string>>(cacher, "_cachedInThisSession"));
	}

	/// <summary>
	/// Within this class, this name hides UnityEngine.AudioSource; it only records whether it was
	/// disposed.
	/// </summary>
	private class AudioSource : IAudioSource
	{
		public bool disposed;
		public void Dispose() { disposed = true; }
	}

	[Fact]
	public void NatCorderNullLogsNotSupportedAndRecordsNothing()
	{
		var log = new StringWriter();
		TextWriter output = Console.Out;
		Console.SetOut(log);
		INatCorder recorder;
		try
		{
			recorder = new NatCorderNull();
		}
		finally
		{
			Console.SetOut(output);
		}
		Assert.Contains("not supported", log.ToString());
		var audio = new AudioSource();
		string video = null;
		// The null recorder should never record or call back with a path, yet by the end it should
		// have disposed the audio source it was given.
		recorder.StartRecording(new Configuration(640, 480), path => video = path, audio);
		Assert.False(recorder.IsRecording);
		Assert.Null(recorder.AcquireFrame());
		recorder.StopRecording();
		Assert.True(audio.disposed);
		Assert.Null(video);
	}
}
