using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the Island scene: the endless run over islands that LevelRandomizer lays from segment
/// prefabs in Resources (two plain islands picked at random, then once the boss island with the
/// four bosses), RulesIsland with its highscore, the boss banner, the end screen (score count,
/// highscore marks, progression map) and the replay.
/// </summary>
public static class IslandScene
{
	// Segment prefab paths as the editor lists them; LevelCacher keeps what follows "Resources/".
	private const string SegmentA = "Assets/Resources/Islands/A.prefab";
	private const string SegmentB = "Assets/Resources/Islands/B.prefab";
	private const string SegmentBoss = "Assets/Resources/Islands/Boss.prefab";

	private const float IslandLength = 10f;
	private const float Gap = 3f;

	public static void Build()
	{
		if (Resources.Load("Islands/Boss") == null)
		{
			Host.RegisterResource("Islands/A", Segment("A", IslandLength, null));
			Host.RegisterResource("Islands/B", Segment("B", IslandLength, null));
			Host.RegisterResource("Islands/Boss", Segment("Boss", 2f * IslandLength, Bosses));
		}

		GameObject camera = Make.Object("Main Camera", null, 0f, 2f);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<Camera2D>();
		camera.AddComponent<Camera2DShake>();
		camera.AddComponent<Camera2DPunchRotation>();
		Make.Add<StateController>(Make.Object("StateController"), "_state", StateController.UIState.BEFORE_IN_GAME);

		// The sea before the first island (each segment has its own); as the mask, wide enough for an
		// endless run, it is what AIBoss1 measures its escape from.
		GameObject sea = Make.Object("Sea", null, -IslandLength / 2f - 20f, -5f);
		sea.layer = LayerMask.NameToLayer("Danger");
		Make.Add<BoxCollider2D>(sea, "size", new Vector2(40f, 2f), "isTrigger", true);
		Make.Add<MaskContainer>(sea, "_edge", Make.Object("Edge", sea.transform, 1000f, 0f).transform);

		// The controls first, so that PlayerController finds them when it makes the player in Awake.
		Make.Add<SpawnControls>(Make.Object("SpawnControls"), "_settings", Assets.settings);
		Make.Add<PlayerController>(Make.Object("PlayerController"), "_skins", Assets.skins);

		// Half an island left of the player's spawn (0, 0), so the run starts mid-island; the boss
		// island comes third, laid once the player is 6 units from the end of the second.
		Make.Add<LevelCacher>(Make.Object("LevelCacher"));
		Make.Add<LevelRandomizer>(Make.Object("LevelRandomizer", null, -IslandLength / 2f, 0f),
			"_segmentPaths", new List<string> { SegmentA, SegmentB },
			"_bossSegmentPath", SegmentBoss,
			"_segmentsBeforeBoss", 2,
			"_distanceAhead", 6f);
		RulesIsland rules = Make.Add<RulesIsland>(Make.Object("Rules"), "_gameData", Assets.gameData);
		Make.Add<RecordManager>(Make.Object("RecordManager"));
		Make.Add<EndGameHandlerReplay>(Make.Object("EndGameHandlerReplay"));

		Transform canvas = Make.Object("Canvas").AddComponent<Canvas>().transform;
		BossBanner(canvas, rules);
		EndScreen(canvas, rules);
	}

	/// <summary>
	/// An island of ground with a gap of sea (a danger trigger under the whole segment) after it.
	/// </summary>
	private static LevelSegment Segment(string name, float length, System.Action<Transform> fill)
	{
		GameObject prefab = Host.Prefab(name, root =>
		{
			Make.Add<LevelSegment>(root, "_length", length + Gap, "_isBoss", fill != null);
			GameObject ground = Make.Object("Ground", root.transform, length / 2f, -1f);
			ground.layer = LayerMask.NameToLayer("Ground");
			Make.Add<BoxCollider2D>(ground, "size", new Vector2(length, 2f));
			GameObject water = Make.Object("Water", root.transform, (length + Gap) / 2f, -5f);
			water.layer = LayerMask.NameToLayer("Danger");
			Make.Add<BoxCollider2D>(water, "size", new Vector2(length + Gap, 2f), "isTrigger", true);
			fill?.Invoke(root.transform);
		});
		return prefab.GetComponent<LevelSegment>();
	}

	/// <summary>
	/// The four bosses on the boss island, each a creature from Prefabs with its own parts.
	/// </summary>
	private static void Bosses(Transform island)
	{
		Boss(island, "Boss1", 6f, new Color(0.5f, 0f, 0.5f), go =>
		{
			Animation teleport = Quiet(Make.Object("Teleport", go.transform).AddComponent<Animation>());
			Make.Clip(teleport, "Teleport", 0.5f);
			Make.Add<AIBoss1>(go, "_teleportParticles", Particles(Make.Object("TeleportParticles", go.transform)),
				"_teleportSound", Sound(go), "_teleportAnimation", teleport);
		});
		Boss(island, "Boss2", 10f, new Color(1f, 0.5f, 0f), go =>
		{
			GameObject shockwave = Make.Object("Shockwave", go.transform);
			Animation animation = Quiet(shockwave.AddComponent<Animation>());
			Make.Clip(animation, "Shockwave", 0.5f);
			Make.Add<AIBoss2>(go, "_shockwaveLayer", (LayerMask)LayerMask.GetMask("Creature"), "_shockwaveContainer", shockwave.transform,
				"_animationShockwave", animation, "_particlesShockwave", Particles(shockwave), "_shockwaveSound", Sound(shockwave));
		});
		Boss(island, "Boss3", 14f, Color.cyan, go => go.AddComponent<AIBoss3>());
		Boss(island, "Boss4", 18f, Color.gray, go =>
		{
			GameObject cannon = Make.Object("Cannon", go.transform, 0f, 0.5f);
			Transform barrel = Make.Object("Barrel", cannon.transform).transform;
			GameObject bullet = Make.Object("Bullet", cannon.transform);
			Make.Add<CircleCollider2D>(bullet, "radius", 0.2f);
			Make.Add<Bullet>(bullet, "body", Make.Add<Rigidbody2D>(bullet, "mass", 0.5f));
			Make.Add<RandomSound>(cannon, "_source", Sound(cannon));
			// The fire clip's events fire the particles, launch the bullet and play the sound.
			Animation fire = Quiet(cannon.AddComponent<Animation>());
			Make.Clip(fire, "Fire", 0.6f, 0.1f, "FireParticles", 0.2f, "LaunchBullet", 0.2f, "PlaySoundFire");
			BossCannon bossCannon = Make.Add<BossCannon>(cannon, "_rotatePart", barrel, "_animation", fire,
				"_particles", Particles(cannon), "_bullet", bullet.GetComponent<Bullet>(), "_fakeBullet", Make.Object("Muzzle", barrel, 1f, 0f).transform,
				"_soundFire", cannon.GetComponent<RandomSound>(), "_bullets", new List<Bullet>());
			Make.Set(bossCannon, "_creature", Make.Add<AIBoss4>(go, "_cannon", bossCannon));
		});
	}

	private static void Boss(Transform island, string name, float x, Color color, System.Action<GameObject> addParts)
	{
		Transform boss = Prefabs.Creature(name, color, addParts).transform;
		boss.SetParent(island, false);
		boss.localPosition = new Vector3(x, 1f, 0f);
	}

	/// <summary>
	/// The boss banner: hidden until the boss island is laid, then its clip shakes the camera and
	/// rumbles.
	/// </summary>
	private static void BossBanner(Transform canvas, RulesIsland rules)
	{
		GameObject banner = Make.Object("BossBanner", canvas);
		Make.Add<Text>(banner).text = "BOSS";
		Animation animation = Quiet(banner.AddComponent<Animation>());
		Make.Clip(animation, "Show", 2f, 0.3f, "Pause", 0.6f, "Resume", 2f, "AnimationDone");
		AudioSource rumble = Sound(banner);
		rumble.clip = AudioClip.Create("Rumble", 88200, 1, 44100, false);
		Make.Add<BossBreaker>(banner, "_rules", rules, "_animation", animation, "_soundRumble", rumble);
	}

	/// <summary>
	/// The end screen: the score counts up, a new highscore colours its background and hides the
	/// best label, then the shuffle area shows the progression map.
	/// </summary>
	private static void EndScreen(Transform canvas, RulesIsland rules)
	{
		const StateController.UIState end = StateController.UIState.END_GAME | StateController.UIState.REPLAY;
		GameObject screen = Make.Object("EndScreen", canvas);

		GameObject background = Make.Object("ScoreBackground", screen.transform);
		Make.Add<Image>(background);
		Make.Add<ColorIfHighscore>(background, "showWhen", end, "_color", Color.yellow);
		GameObject best = Make.Object("Best", screen.transform);
		Make.Add<Text>(best).text = "BEST";
		Make.Add<HideIfHighscore>(best, "showWhen", end);

		// Shown by PlayerScore once the count is done, not by a state of its own.
		GameObject shuffle = Make.Object("ShuffleArea", screen.transform);
		GameObject map = Make.Object("ProgressionMap", shuffle.transform);
		Make.Add<Text>(map);
		Animation progression = Quiet(map.AddComponent<Animation>());
		Make.Clip(progression, "Progression", 1f);
		ProgressionMap progressionMap = Make.Add<ProgressionMap>(map, "_rules", rules, "_animation", progression,
			"_progressAnimations", new ProgressionMap.ProgressAnimation[0]);
		ShuffleArea shuffleArea = Make.Add<ShuffleArea>(shuffle, "showWhen", (StateController.UIState)0,
			"_items", new List<ShuffleAreaItem> { progressionMap });

		GameObject score = Make.Object("Score", screen.transform);
		Make.Add<Text>(score);
		Make.Add<PlayerScore>(score, "showWhen", end, "_formatter", Make.Asset<ScoreFormatter>("ScoreFormatter"),
			"_count", Sound(score), "_rules", rules, "_celebrationEffect", Particles(Make.Object("Celebration", score.transform)),
			"_shuffleArea", shuffleArea);
	}

	private static Animation Quiet(Animation animation)
	{
		animation.playAutomatically = false;
		return animation;
	}

	private static AudioSource Sound(GameObject go)
	{
		AudioSource source = go.AddComponent<AudioSource>();
		source.playOnAwake = false;
		return source;
	}

	private static ParticleSystem Particles(GameObject go)
	{
		ParticleSystem particles = go.AddComponent<ParticleSystem>();
		ParticleSystem.MainModule main = particles.main;
		main.playOnAwake = false;
		main.loop = false;
		return particles;
	}
}
