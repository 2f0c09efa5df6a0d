/*
 * Drives the Arena scene through typed input and time commands and checks enemy attack timing,
 * hazards and the abyss, revive, the bow's gravity flip, powerup replacement, and coin accounting
 * with its stat notification. Each test begins with Game.Start("Arena"), advances time with "wait"
 * commands, then asserts on objects found by name or type. Private fields are read through
 * Host.Get by field name, so renaming those fields breaks these tests.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Enemies; hazards, death and revive; powerups; and coins, stats, loot and notifications,
/// driven in the Arena as typed.
/// </summary>
public class ArenaTests
{
	private static T Find<T>(string name) where T : Component
	{
		// Skips destroyed entries, which compare equal to null under Unity's overloaded ==. First
		// throws when no living creature has that name, so a creature that has already left
		// livingCreatures cannot be found.
		return Creature.livingCreatures.First(c => c != null && c.name == name).GetComponent<T>();
	}

	private static Player Player()
	{
		return Object.FindObjectOfType<PlayerController>().GetPlayer();
	}

	[Fact]
	public void Enemy_WarnsWithBubble_ThenChargesTowardsPlayerAndRests_LooksAtNearest()
	{
		Game.Start("Arena");
		// The handlers are attached only after this short wait, so warnings or attacks before it
		// are not recorded.
		Game.Type("wait 0.02");
		AIBull bull = Find<AIBull>("Bull");
		Animation arms = bull.transform.Find("BodyContainer/ArmContainer").GetComponent<Animation>();
		var warnings = new List<float>();
		var attacks = new List<float>();
		bull.AboutToAttack += () => warnings.Add(Time.time);
		bull.DidAttack += () => attacks.Add(Time.time);
		Game.Type("wait 1.75");
		Assert.True(arms.IsPlaying("Attack"));
		Assert.True(bull.speech.gameObject.activeSelf);
		Assert.NotEqual(0f, Find<Animation>("Butterfly")["Look"].normalizedTime);
		Game.Type("wait 2.5");
		Assert.True(arms.IsPlaying("Rest"));
		Assert.Equal(2, attacks.Count);
		// The windows total 4.27 s, which should hold exactly two attacks about 2 s apart,
		// compared to one decimal place.
		Assert.Equal(2f, attacks[1] - attacks[0], 1);
		// Pairs each warning with the attack of the same index and rounds the gap, so a warning at
		// 1.2 s and an attack at 1.7 s gives 0.5.
		Assert.Equal(new[] { 0.5f, 0.5f }, warnings.Select((t, i) => (float)System.Math.Round(attacks[i] - t, 1)));
	}

	[Fact]
	public void Hazards_SpikesKill_WaterDrowns_BombCrateAndLeavesBreak()
	{
		Game.Start("Arena");
		Game.Type("wait 5");
		Creature spiked = Find<Creature>("Inactive");
		Assert.True(spiked.HasDied());
		Assert.Equal(LayerMask.NameToLayer("FloatingInWater"), spiked.gameObject.layer);
		Creature drowned = Find<Creature>("Elephant");
		Assert.True(drowned.HasDied());
		Assert.Contains(drowned.GetComponent<AbyssItem>(), Object.FindObjectOfType<Water>().GetItems());
		Assert.NotEmpty(Object.FindObjectsOfType<EnterWaterEffect>());
		Assert.NotEmpty(Object.FindObjectsOfType<SinkScript>());
		Assert.True(GameObject.Find("Crate").GetComponent<BoxCollider2D>().isTrigger);
		// Expects the bomb's explosion effect to have been unparented by the time it is read.
		Assert.Null(Host.Get<ParticleSystem>(Object.FindObjectOfType<Bomb>(), "_explosionEffect").transform.parent);
		Assert.All(Object.FindObjectsOfType<EatEffectBreakOff>().Where(l => l.name.StartsWith("Leaf")), l => Assert.Null(l.transform.parent));
	}

	[Fact]
	public void Abyss_DestroysOldestWhenMoreThanSixAreIn()
	{
		Game.Start("Arena");
		Game.Type("wait 1.5");
		Assert.Null(GameObject.Find("Barrel0"));
		Assert.Equal(7, Object.FindObjectOfType<Water>().GetItems().Count);
	}

	[Fact]
	public void Resurect_WithTime_StaysDeadUntilMoved_ThenAliveOnItsLayer()
	{
		Game.Start("Arena");
		Game.Type("wait 1");
		Creature creature = Find<Creature>("Inactive");
		// With a 0.5 s revive time, at 0.25 s the creature is still dead and its body not
		// simulated. At 0.75 s it is alive and simulated on the Creature layer, at x = -15 to one
		// decimal.
		creature.Resurect(new Vector2(-15f, 2f), 0.5f);
		Game.Type("wait 0.25");
		Assert.True(creature.HasDied());
		Assert.False(creature.thisRigidbody.simulated);
		Game.Type("wait 0.5");
		Assert.False(creature.HasDied());
		Assert.True(creature.thisRigidbody.simulated);
		Assert.Equal(LayerMask.NameToLayer("Creature"), creature.gameObject.layer);
		Assert.Equal(-15f, creature.transform.position.x, 1);
	}

	[Fact]
	public void Bow_HeldMouseShootsPoisonArrow_GravityFlipsForItsTime()
	{
		Game.Start("Arena");
		Rigidbody2D body = Player().thisRigidbody;
		float gravity = body.gravityScale;
		// The press and the release are both aimed at the player's own position; the release is
		// taken after 0.5 s, when the player may have moved.
		string at = Aim(Player().transform.position);
		Game.Type("mouse " + at + " down", "wait 0.5");
		Game.Type("mouse " + Aim(Player().transform.position) + " up", "wait 1");
		// Expects gravity flipped and halved during the effect, for example 2 becomes -1, and back
		// to the original after 5 more seconds.
		Assert.Equal(gravity * -0.5f, body.gravityScale);
		Game.Type("wait 5");
		Assert.Equal(gravity, body.gravityScale);
	}

	private static string Aim(Vector2 world)
	{
		// WorldToViewportPoint gives 0..1 screen fractions, which the mouse command takes;
		// invariant culture keeps '.' as the decimal point on any machine culture.
		Vector3 v = Camera.main.WorldToViewportPoint(world);
		return v.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + v.y.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	[Fact]
	public void Powerup_ReplacesEarlierOne_OutroRemovesItAndRevertsChange()
	{
		Game.Start("Arena");
		// The tap picks up SuperPunch first, which should double the push multiplier. The one
		// picked up after 0.5 s should replace it and undo the doubling.
		Game.Type("tap 0.5 0.5");
		PushForce push = Player().GetComponent<PushForce>();
		Assert.IsType<PowerupSuperPunch>(Player().GetComponentInChildren<PowerupEffect>());
		Assert.Equal(2f, push.multiplier);
		Game.Type("wait 0.5");
		PowerupEffect effect = Player().GetComponentsInChildren<PowerupEffect>().Single();
		Assert.IsType<PowerupCantBePushed>(effect);
		Assert.Equal(1f, push.multiplier);
		Assert.True(push.cancelsOthers);
		Game.Type("wait 4.8");
		Assert.True(effect.GetComponent<Animation>().IsPlaying("Outro"));
		Game.Type("wait 0.5");
		// Uses Unity's overloaded ==, which is true once the object is destroyed; Assert.Null
		// would still see the live C# reference.
		Assert.True(effect == null);
		Assert.False(push.cancelsOthers);
	}

	[Fact]
	public void Powerup_SameKindAgain_KeepsItsChange()
	{
		Game.Start("Arena");
		// Both pickups now carry SuperPunch, so the second is the same kind as the first and must
		// not undo its doubled multiplier.
		GameObject.Find("CantBePushed").GetComponent<PowerupCollectable>().effect = GameObject.Find("SuperPunch").GetComponent<PowerupCollectable>().effect;
		Game.Type("tap 0.5 0.5", "wait 0.5");
		Assert.IsType<PowerupSuperPunch>(Player().GetComponentsInChildren<PowerupEffect>().Single());
		Assert.Equal(2f, Player().GetComponent<PushForce>().multiplier);
	}

	[Fact]
	public void Coins_AddTheirValueToCurrencyAndStat_DeathLootShowsNotification()
	{
		Game.Start("Arena");
		// Captures every coin's private _value before any is collected; collected coins are
		// destroyed, so at the later check their keys compare equal to null.
		var coins = Object.FindObjectsOfType<Coin>().ToDictionary(c => c, c => Host.Get<int>(c, "_value"));
		int deathLoot = coins.Single(c => c.Key.name == "DeathCoin").Value;
		Game.Type("tap 0.5 0.5", "wait 1.7");
		NotificationStat notification = Object.FindObjectOfType<NotificationStat>();
		Assert.True(Host.Get<GameObject>(notification, "_content").activeSelf);
		// The text is "coins", three spaces and "+", then the stat formatted with multiplier 1.
		Assert.Equal("coins   +" + Assets.coinsStat.GetAmountWellFormatted(1f), Host.Get<Text>(notification, "_text").text);
		Game.Type("wait 1");
		int collected = coins.Where(c => c.Key == null).Sum(c => c.Value);
		Assert.True(collected > deathLoot);
		Assert.Equal(collected, Assets.currency.GetAmount());
		Assert.Equal(collected.ToString(), Assets.coinsStat.GetAmountWellFormatted(1f));
	}

	[Fact]
	public void Coins_TripledInCurrencyOnlyWhenUpgradeOwned_StatAndNotificationCountUp()
	{
		Game.Start("Arena");
		// With the upgrade, currency should gain three times the coin value while the stat gains
		// it once, for example a value of 5 gives currency 15 and stat "5".
		Assets.upgrade3x.SetInUse(true);
		int value = Host.Get<int>(GameObject.Find("DeathCoin").GetComponent<Coin>(), "_value");
		Game.Type("wait 1.2");
		Assert.Equal(3 * value, Assets.currency.GetAmount());
		Assert.Equal(value.ToString(), Assets.coinsStat.GetAmountWellFormatted(1f));
		Game.Type("wait 2.4");
		Assert.Equal("coins   +" + Assets.coinsStat.GetAmountWellFormatted(3f), Host.Get<Text>(Object.FindObjectOfType<NotificationStat>(), "_text").text);
	}
}
