using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the Arena: a playground where every enemy kind, the hazards, the powerups and the coins
/// meet the player. Ground from x -25 to 25 (top at y 0) inside a mask of radius 26 around the
/// origin; water beyond the right edge, a cliff beyond the left one, a ceiling at y 14 (so a
/// poisoned player floats up to it and comes back).
/// </summary>
public static class ArenaScene
{
	private const int Ground = 8, CreatureLayer = 9, Danger = 11, CollectableLayer = 12;

	public static void Build()
	{
		MainCamera();
		Make.Add<PauseManager>(Make.Object("PauseManager"));
		GameObject mask = Make.Object("Mask");
		Make.Add<MaskContainer>(mask, "_edge", Make.Object("Edge", mask.transform, 26f, 0f).transform);
		Block("Ground", 0f, -1f, 50f, 2f, Ground);
		Block("Ceiling", 0f, 15f, 50f, 2f, Ground);
		Block("WaterBed", 36f, -13f, 22f, 2f, Ground);
		Block("Rock", 48f, -5f, 2f, 20f, Ground);
		AddWater();

		Make.Add<SpawnControls>(Make.Object("SpawnControls"), "_settings", Assets.settings);
		Make.Add<PlayerController>(Make.Object("PlayerController"), "_skins", Assets.skins);

		AddEnemies();
		AddHazards();
		AddPowerups();
		AddCoins();
	}

	// ---- Enemies ----------------------------------------------------------------------------

	private static void AddEnemies()
	{
		DeathEffect cross = MakeCross("Cross", false);
		DeathEffect sinkingCross = MakeCross("SinkingCross", true);
		AddEnemy<AIBull>("Bull", -7f, 1f, cross);
		AddEnemy<AIDeer>("Deer", 5f, 1f, cross);
		AddEnemy<AIGirafe>("Girafe", -12f, 1f, cross);
		AddEnemy<AICrocodile>("Crocodile", 11f, 1f, cross);
		AddEnemy<AIFly>("Fly", -17f, 4f, cross);
		AddEnemy<AIButterfly>("Butterfly", 2f, 5f, cross);
		// The elephant hops rightwards into the crate and on into the water, where it drowns.
		AddEnemy<AIElephant>("Elephant", 19.5f, 1f, sinkingCross);

		// The kangaroo hops on the spot over a bush: each landing is a bite, the leaves break off.
		AIKangoroo kangoroo = AddEnemy<AIKangoroo>("Kangoroo", 14f, 1f, cross);
		GameObject mouth = Make.Object("Mouth", kangoroo.transform, 0f, -0.4f);
		Make.Add<CircleCollider2D>(mouth, "radius", 0.3f, "isTrigger", true);
		Make.Add<Eater>(mouth);
		AddBush(14f, 0.4f);

		// The practice target carries a coin that a push knocks loose.
		AIPracticeTarget target = AddEnemy<AIPracticeTarget>("PracticeTarget", -3f, 1f, cross);
		GameObject loot = Make.Object("Loot", target.transform, 0f, 1.2f);
		Make.Add<Rigidbody2D>(loot, "bodyType", RigidbodyType2D.Kinematic);
		Make.Add<CharacterLoot>(loot);
		AddCoin("LootCoin", loot.transform, 0f, 0f, 2);

		// The idle one drops onto the spikes; its death loot is collected and shown.
		AIInactive inactive = AddEnemy<AIInactive>("Inactive", -21f, 4f, cross);
		AddDeathLoot(inactive.transform);

		AddRope();
	}

	/// <summary>
	/// An enemy of kind T at a place, leaving the given mark where it dies.
	/// </summary>
	private static T AddEnemy<T>(string name, float x, float y, DeathEffect deathEffect) where T : AITemplate
	{
		T enemy = Object.Instantiate(EnemyPrefab<T>(name));
		enemy.name = name;
		enemy.transform.position = new Vector3(x, y, 0f);
		Make.Add<DeathEffectInstantiator>(enemy.gameObject);
		Make.Add<DeathEffectCross>(Make.Object("DeathEffect", enemy.transform), "_effect", deathEffect);
		return enemy;
	}

	/// <summary>
	/// Two idle creatures tied by a rope: the rope only pulls them together.
	/// </summary>
	private static void AddRope()
	{
		GameObject rope = Host.Prefab("Rope", go =>
		{
			Make.Add<LineRenderer>(go, "material", new Material(Shader.Find("Sprites/Default")), "startWidth", 0.2f);
			Make.Add<Rope>(go);
		});
		GameObject tied = Make.Object("TiedPair", null, 8f, 1f);
		Make.Add<CreatureInstantiatorWithRope>(tied,
			"_pos1", Make.Object("Pos1", tied.transform, -1f, 0f).transform,
			"_pos2", Make.Object("Pos2", tied.transform, 1f, 0f).transform,
			"_prefabCreature1", EnemyPrefab<AIInactive>("TiedLeft"),
			"_prefabCreature2", EnemyPrefab<AIInactive>("TiedRight"),
			"_prefabRope", rope.GetComponent<Rope>());
	}

	// ---- Hazards, death and revive ----------------------------------------------------------

	private static void AddHazards()
	{
		Block("Spikes", -21f, 0.25f, 3f, 0.5f, Danger).GetComponent<BoxCollider2D>().isTrigger = true;
		AddBomb(-10f, 0.5f);
		AddDestructible(23.8f, 1f);
		AddBow(6f, 9f);
		AddGrass(0.6f, 0.5f);
		AddGrass(-6f, 0.5f);

		GameObject seagul = Host.Prefab("Seagul", go =>
		{
			Make.Add<SpriteRenderer>(go);
			Make.Add<Seagul>(go, "target", Make.Object("Target", go.transform).transform);
		});
		Make.Add<SeagulSpawner>(Make.Object("Seaguls", null, 0f, 10f), "_seagul", seagul.GetComponent<Seagul>(),
			"_areaWidth", 40f, "_areaHeight", 4f);
	}

	private static void AddWater()
	{
		GameObject splash = Host.Prefab("Splash", go =>
		{
			Make.Add<ParticleSystem>(go);
			Make.Add<EnterWaterEffect>(go);
		});
		GameObject water = Make.Object("Water", null, 36f, -7f);
		Make.Add<BoxCollider2D>(water, "size", new Vector2(22f, 10f), "isTrigger", true);
		// Flotsam: eight barrels drop in together, more than the water keeps.
		for (int i = 0; i < 8; i++)
		{
			GameObject barrel = Make.Object("Barrel" + i, null, 28f + 2.5f * i, 3f);
			Make.Add<Rigidbody2D>(barrel);
			Make.Add<BoxCollider2D>(barrel, "size", new Vector2(1f, 1f));
			Make.Add<AbyssItem>(barrel);
		}
		GameObject wave = Make.Object("Wave", water.transform, 0f, 5f);
		Make.Add<SpriteRenderer>(wave);
		Make.Add<Water>(water, "_prefabEnterWaterEffect", splash.GetComponent<EnterWaterEffect>(), "_wave", Make.Add<Wave>(wave));
	}

	/// <summary>
	/// The mark left where a creature died; the sinking one goes down into the water.
	/// </summary>
	private static DeathEffect MakeCross(string name, bool sinks)
	{
		GameObject prefab = Host.Prefab(name, go =>
		{
			Make.Add<SpriteRenderer>(go);
			Make.Add<ParticleSystem>(go);
			if (sinks)
			{
				Make.Add<Rigidbody2D>(go);
				Make.Add<SinkScript>(go, "distance", new Vector2(0f, -3f));
			}
			Make.Add<DeathEffect>(go, "_lifeTime", 3f);
		});
		return prefab.GetComponent<DeathEffect>();
	}

	/// <summary>
	/// A bomb that a creature's touch arms; its clip lights the fuse, then explodes.
	/// </summary>
	private static void AddBomb(float x, float y)
	{
		GameObject bomb = Make.Object("Bomb", null, x, y);
		Make.Add<Rigidbody2D>(bomb);
		Make.Add<CircleCollider2D>(bomb, "radius", 0.5f);
		Animation animation = Make.Add<Animation>(bomb, "playAutomatically", false);
		Make.Clip(animation, "Fuse", 1.5f, WrapMode.Once, 0f, "PlaySoundFuse", 1.5f, "StopSoundFuse", 1.5f, "Explode", 1.5f, "PlaySoundExplosion");
		GameObject explosion = Make.Object("Explosion", bomb.transform);
		Make.Add<Bomb>(bomb, "_mask", (LayerMask)(1 << CreatureLayer), "_radius", 5f, "_strenth", 1000f,
			"_explosionEffect", Make.Add<ParticleSystem>(explosion),
			"_soundExplosion", Sound(Make.Object("SoundExplosion", bomb.transform)),
			"_soundFuse", Make.Add<AudioSource>(Make.Object("SoundFuse", bomb.transform)));
	}

	/// <summary>
	/// A crate that breaks when something with a body hits it: its clip plays the explosion, then
	/// hides it and lets its planks fall.
	/// </summary>
	private static void AddDestructible(float x, float y)
	{
		GameObject crate = Make.Object("Crate", null, x, y);
		BoxCollider2D box = Make.Add<BoxCollider2D>(crate, "size", new Vector2(2f, 2f));
		Animation animation = Make.Add<Animation>(crate, "playAutomatically", false);
		Make.Clip(animation, "Break", 0.3f, WrapMode.Once, 0f, "PlayExplosion", 0.3f, "Hide");
		GameObject plank = Make.Object("Plank", crate.transform, 0f, 0.5f);
		Make.Add<Rigidbody2D>(plank, "simulated", false);
		Make.Add<BoxCollider2D>(plank, "size", new Vector2(1.5f, 0.3f));
		Make.Add<AbyssItem>(plank);
		Make.Add<Destructible>(crate, "_animation", animation, "_collider", box,
			"_soundExplosion", Sound(crate), "_particles", Make.Add<ParticleSystem>(Make.Object("Particles", crate.transform)),
			"_block", Make.Add<SpriteRenderer>(crate, "color", new Color(0.6f, 0.4f, 0.2f)));
	}

	/// <summary>
	/// A bow above the player: hold the mouse to charge, release to shoot a poisoned arrow.
	/// </summary>
	private static void AddBow(float x, float y)
	{
		GameObject arrow = Host.Prefab("Arrow", go =>
		{
			Make.Add<Rigidbody2D>(go);
			Make.Add<BoxCollider2D>(go, "size", new Vector2(0.8f, 0.1f));
			Make.Add<PoisonApplier>(go);
		});
		Make.Add<Bow>(Make.Object("Bow", null, x, y), "_arrow", arrow);
	}

	private static void AddGrass(float x, float y)
	{
		GameObject grass = Make.Object("Grass", null, x, y);
		Make.Add<CircleCollider2D>(grass, "radius", 1f, "isTrigger", true);
		Make.Add<SpriteRenderer>(Make.Object("Gfx", grass.transform));
		Make.Add<Grass>(grass);
	}

	/// <summary>
	/// A bush whose leaves an Eater bites off.
	/// </summary>
	private static void AddBush(float x, float y)
	{
		GameObject bush = Make.Object("Bush", null, x, y);
		Make.Add<CircleCollider2D>(bush, "radius", 0.6f, "isTrigger", true);
		for (int i = 0; i < 2; i++)
		{
			GameObject leaf = Make.Object("Leaf" + i, bush.transform, i == 0 ? -0.4f : 0.4f, 0.3f);
			Make.Add<Rigidbody2D>(leaf);
			Make.Add<BoxCollider2D>(leaf, "size", new Vector2(0.3f, 0.3f));
			Make.Add<EatEffectBreakOff>(leaf, "bitesToEatItAllUp", 2);
		}
		Make.Add<EatEffectDetect>(bush);
	}

	private static RandomSound Sound(GameObject go)
	{
		return Make.Add<RandomSound>(go, "_source", Make.Add<AudioSource>(go));
	}

	// ---- Powerups ---------------------------------------------------------------------------

	private static void AddPowerups()
	{
		// The player lands on super punch; the first tap (aiming right) takes it to can't be
		// pushed, which replaces it.
		AddPowerup<PowerupSuperPunch>("SuperPunch", 0f, 0.5f);
		AddPowerup<PowerupCantBePushed>("CantBePushed", 2.5f, 0.5f);
		// Up in the air, where only a poisoned player floats.
		AddPowerup<PowerupLowGravity>("LowGravity", 6f, 10f);
		Make.Set(AddPowerup<PowerupPush>("Push", 3f, 12f), "_mask", (LayerMask)(1 << CreatureLayer));
	}

	/// <summary>
	/// A pickup at a place whose effect prefab (outro clip first, ending in RemoveEffectDone)
	/// goes on the player.
	/// </summary>
	private static PowerupEffect AddPowerup<T>(string name, float x, float y) where T : PowerupEffect
	{
		GameObject prefab = Host.Prefab(name + "Effect", go =>
		{
			Animation animation = Make.Add<Animation>(go, "playAutomatically", false);
			Make.Clip(animation, "Outro", 0.5f, 0.5f, "RemoveEffectDone");
			Make.Add<T>(go, "spinner", Make.Object("Spinner", go.transform).transform);
		});
		GameObject pickup = Make.Object(name, null, x, y);
		pickup.layer = CollectableLayer;
		Make.Add<CircleCollider2D>(pickup, "radius", 0.4f, "isTrigger", true);
		Make.Add<PowerupCollectable>(pickup, "effect", prefab.GetComponent<T>());
		return prefab.GetComponent<T>();
	}

	// ---- Coins, stats, loot, notifications --------------------------------------------------

	private static void AddCoins()
	{
		AddCoin("Coin", null, 1.2f, 0.5f, 1);
		AddCoin("Coin", null, 1.8f, 0.5f, 1);
		AddCoin("Coin", null, 3.5f, 0.5f, 1);
	}

	/// <summary>
	/// A coin worth value, counted in the currency and the coin stats, with its shine and its
	/// collect effect.
	/// </summary>
	private static Coin AddCoin(string name, Transform parent, float x, float y, int value)
	{
		GameObject coin = Make.Object(name, parent, x, y);
		coin.layer = CollectableLayer;
		Make.Add<CircleCollider2D>(coin, "radius", 0.3f, "isTrigger", true);
		GameObject shine = Make.Object("Shine", coin.transform);
		Make.Add<SpriteRenderer>(shine);
		Make.Add<CoinShine>(shine, "_color1", Color.yellow, "_color2", Color.white);
		return Make.Add<Coin>(coin, "_currency", Assets.currency, "_stats", new Stat[] { Assets.coinsStat, Assets.coinsOutOfStat },
			"_upgrade3xCoins", Assets.upgrade3x, "_value", value,
			"_coinCollectEffect", Make.Add<ParticleSystem>(Make.Object("CollectEffect", coin.transform)));
	}

	/// <summary>
	/// Death loot: a coin collected when its creature dies, whose clip ends by showing the coin
	/// notification ("coins   +amount") above the creature.
	/// </summary>
	private static void AddDeathLoot(Transform creature)
	{
		GameObject loot = Make.Object("DeathLoot", creature, 0f, 1.2f);
		Animation animation = Make.Add<Animation>(loot, "playAutomatically", false);
		Make.Clip(animation, "Collect", 0.5f, 0.5f, "Show");
		Make.Add<CharacterDeathLoot>(loot, "_animation", animation);
		AddCoin("DeathCoin", loot.transform, 0f, 0f, 5);
		GameObject content = Make.Object("Content", loot.transform);
		content.SetActive(false);
		Make.Add<NotificationStatCoins>(loot, "stat", Assets.coinsStat, "upgrade", Assets.upgrade3x,
			"_content", content, "_text", Make.Add<Text>(Make.Object("Text", content.transform)),
			"_icon", Make.Add<Image>(Make.Object("Icon", content.transform)),
			"_background", Make.Add<Image>(Make.Object("Background", content.transform)).rectTransform);
	}

	// ---- Scene parts ------------------------------------------------------------------------

	private static void MainCamera()
	{
		GameObject cam = Make.Object("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0f, 4f, -10f);
		Make.Add<Camera>(cam, "orthographicSize", 14f);
		Make.Add<Camera2D>(cam);
		Make.Add<Camera2DShake>(cam);
		Make.Add<Camera2DPunchRotation>(cam);
		Make.Add<Camera2DOffsetZoom>(cam);
	}

	/// <summary>
	/// A static box of a size on a layer.
	/// </summary>
	private static GameObject Block(string name, float x, float y, float width, float height, int layer)
	{
		GameObject block = Make.Object(name, null, x, y);
		block.layer = layer;
		Make.Add<BoxCollider2D>(block, "size", new Vector2(width, height));
		return block;
	}

	/// <summary>
	/// The enemy prefab of kind T: the shared creature body with its AI, a speech bubble, the abyss
	/// marker and, for the fly, its wings clip.
	/// </summary>
	private static T EnemyPrefab<T>(string name) where T : AITemplate
	{
		GameObject prefab = Prefabs.Creature(name, new Color(0.5f, 0.5f, 0.5f), go =>
		{
			T ai = go.AddComponent<T>();
			Make.Add<CreatureSpeech>(Make.Object("Speech", go.transform, 0f, 1.5f));
			go.AddComponent<AbyssItem>();
			if (ai is AIFly)
			{
				Animation wings = Make.Add<Animation>(Make.Object("Wings", go.transform), "playAutomatically", false);
				Make.Clip(wings, "Wings", 0.2f);
				Make.Set(ai, "_flyAnimation", wings);
			}
		});
		return prefab.GetComponent<T>();
	}
}
