using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's prefabs, built in code in place of Unity's prefab files: the player creature of each
/// skin, the enemy creatures, the menu character and the two control types.
/// </summary>
public static class Prefabs
{
	/// <summary>
	/// The player creature of a skin: the shared creature body with Player, ArrowMovement (its aim
	/// marker, power punch and charge sound), PlayerAnimation, CharacterPushForce, and the pickup
	/// parts (Collector, PowerupInstantiator, PoisonReceiver); tagged Player.
	/// </summary>
	public static Player Player(string name, Color color)
	{
		Player player = null;
		HitEffect hit = HitEffect();
		Host.Prefab(name, go =>
		{
			go.tag = "Player";
			Body(go, color);
			player = go.AddComponent<Player>();
			Creature(player);
			Transform marker = Make.Object("Marker", go.transform, 2f, 0f).transform;
			Make.Add<SpriteRenderer>(marker.gameObject, "color", color);
			GameObject punch = Make.Object("PowerPunchEffect", go.transform);
			Burst(punch);
			punch.AddComponent<PowerPunchEffect>();
			GameObject charge = Make.Object("SoundCharge", go.transform);
			Make.Add<RandomSound>(charge, "_source", charge.AddComponent<AudioSource>());
			Make.Add<ArrowMovement>(go, "_marker", marker, "_soundCharge", charge.GetComponent<RandomSound>());
			Animation arms = go.transform.Find("BodyContainer/ArmContainer").gameObject.AddComponent<Animation>();
			Make.Clip(arms, "AttackLoop", 1f, WrapMode.Loop);
			Make.Clip(go.GetComponent<Animation>(), "Celebrate", 1f, WrapMode.Loop);
			go.AddComponent<PlayerAnimation>();
			Make.Add<CharacterPushForce>(go, "_hitEffect", hit, "color", color);
			Collector collector = go.AddComponent<Collector>();
			Make.Add<PowerupInstantiator>(go, "_collector", collector, "_player", player);
			go.AddComponent<PoisonReceiver>();
		});
		return player;
	}

	/// <summary>
	/// An enemy creature: the shared creature body, then addParts adds its AI (an AITemplate) and
	/// whatever else it needs; the builder then sets the AI's ground and danger layers and adds
	/// EnemyAnimation (arm clips "Rest" and "Attack") and PushForce.
	/// </summary>
	public static GameObject Creature(string name, Color color, System.Action<GameObject> addParts)
	{
		HitEffect hit = HitEffect();
		return Host.Prefab(name, go =>
		{
			Body(go, color);
			addParts(go);
			Creature(go.GetComponent<Creature>());
			Animation arms = go.transform.Find("BodyContainer/ArmContainer").gameObject.AddComponent<Animation>();
			Make.Clip(arms, "Rest", 1f, WrapMode.Loop);
			Make.Clip(arms, "Attack", 0.5f, WrapMode.Loop);
			Make.Add<EnemyAnimation>(go, "_attack", arms);
			Make.Add<PushForce>(go, "_hitEffect", hit, "color", color);
		});
	}

	/// <summary>
	/// The menu's animated character: a tinted image with its idle clip and equipment slots Head
	/// and Belt.
	/// </summary>
	public static GameObject UICharacter(string name, Color color)
	{
		return Host.Prefab(name + "UI", go =>
		{
			Make.Add<Image>(go, "color", color);
			Make.Clip(go.AddComponent<Animation>(), "Idle", 1f, WrapMode.Loop);
			go.AddComponent<Equipment>();
			Make.Object("Head", go.transform, 0f, 50f);
			Make.Object("Belt", go.transform, 0f, -20f);
		});
	}

	/// <summary>
	/// One-button controls over the whole screen; the space key stands in for a tap.
	/// </summary>
	public static Controls SingleTouchControls()
	{
		Controls controls = null;
		Host.Prefab("SingleTouchControls", go =>
		{
			controls = Make.Add<SingleTouchControls>(go, "type", global::CornerTouch.Type.Everything, "debugKey", KeyCode.Space);
		});
		return controls;
	}

	/// <summary>
	/// Pad controls: a Joystick with its knob.
	/// </summary>
	public static Controls PadControls()
	{
		Controls controls = null;
		Host.Prefab("PadControls", go =>
		{
			GameObject pad = Make.Object("Joystick", go.transform);
			Transform knob = Make.Object("Middle", pad.transform).transform;
			Make.Add<Image>(knob.gameObject);
			Joystick joystick = Make.Add<Joystick>(pad, "_middle", knob);
			controls = Make.Add<global::PadControls>(go, "_pad", joystick);
		});
		return controls;
	}

	/// <summary>
	/// The shared creature body: a round Rigidbody2D on the Creature layer, the children the game
	/// finds by name (BodyContainer with GroundCheck, Gfx, BodyHighlightContainer, FaceContainer
	/// with its eyes and "Blink"/"HitBlink" clips, ArmContainer with both arms), a hat that a push
	/// knocks off, two legs with their LegControl, GetUpAgain, the "Look" clip and the sorting group.
	/// </summary>
	private static void Body(GameObject go, Color color)
	{
		LayerMask ground = LayerMask.GetMask("Ground");
		go.layer = LayerMask.NameToLayer("Creature");
		Rigidbody2D body = Make.Add<Rigidbody2D>(go, "mass", 2f, "drag", 1f, "angularDrag", 2f);
		Make.Add<CircleCollider2D>(go, "radius", 0.5f);
		Make.Clip(go.AddComponent<Animation>(), "Look", 1f, WrapMode.Loop);

		Transform container = Make.Object("BodyContainer", go.transform).transform;
		Transform groundCheck = Make.Object("GroundCheck", container, 0f, -0.7f).transform;
		Make.Add<SpriteRenderer>(Make.Object("Gfx", container), "color", color);
		Make.Add<SpriteRenderer>(Make.Object("Gfx", Make.Object("BodyHighlightContainer", container).transform));
		GameObject face = Make.Object("FaceContainer", container, 0.1f, 0.1f);
		Make.Add<SpriteRenderer>(Make.Object("Gfx", face.transform));
		Animation eyes = Make.Add<Animation>(face, "playAutomatically", false);
		Make.Clip(eyes, "Blink", 0.2f);
		Make.Clip(eyes, "HitBlink", 0.4f);
		Transform eyeContainer = Make.Object("EyeContainer", face.transform).transform;
		Make.Add<SpriteRenderer>(Make.Object("EyeLeft", eyeContainer, -0.1f, 0f));
		Make.Add<SpriteRenderer>(Make.Object("EyeRight", eyeContainer, 0.1f, 0f));
		Transform arms = Make.Object("ArmContainer", container).transform;
		Make.Add<SpriteRenderer>(Make.Object("ArmLeft", arms, -0.5f, 0f), "color", color);
		Make.Add<SpriteRenderer>(Make.Object("ArmRight", arms, 0.5f, 0f), "color", color);

		GameObject hat = Make.Object("Hat", container, 0f, 0.6f);
		Make.Add<SpriteRenderer>(hat, "color", color);
		Make.Add<BoxCollider2D>(hat, "size", new Vector2(0.6f, 0.2f));
		Rigidbody2D hatBody = Make.Add<Rigidbody2D>(hat, "bodyType", RigidbodyType2D.Static, "simulated", false);
		Make.Add<PushForceReceiver>(go, "_targets", new List<EatEffectBreakOff> { Make.Add<EatEffectBreakOff>(hat, "_body", hatBody) });

		foreach (float x in new[] { -0.25f, 0.25f })
		{
			GameObject leg = Make.Object(x < 0f ? "LegLeft" : "LegRight", go.transform, x, -0.3f);
			Transform foot = Make.Object("Foot", leg.transform, 0f, -0.2f).transform;
			Make.Add<LineRenderer>(leg, "positionCount", 5);
			Make.Add<Leg>(leg, "_foot", foot, "_length", 1f);
		}
		Make.Add<LegControl>(go, "ground", ground, "_rigidbody", body);
		Make.Add<GetUpAgain>(go, "_ground", ground, "_groundCheckPosition", groundCheck, "force", 2f);
		go.AddComponent<UnityEngine.Rendering.SortingGroup>();
		Make.Add<SetCreatureSortingOrder>(go, "layerName", "Creatures");
	}

	/// <summary>
	/// What every creature's Creature component has in the prefab: ground and danger layers, unless
	/// its parts set their own.
	/// </summary>
	private static void Creature(Creature creature)
	{
		if (creature.ground.value == 0)
		{
			creature.ground = LayerMask.GetMask("Ground");
		}
		if (Host.Get<LayerMask>(creature, "_danger").value == 0)
		{
			Make.Set(creature, "_danger", (LayerMask)LayerMask.GetMask("Danger"));
		}
	}

	/// <summary>
	/// The flash a push shows at the contact point: particles and a short clip.
	/// </summary>
	private static HitEffect HitEffect()
	{
		HitEffect effect = null;
		Host.Prefab("HitEffect", go =>
		{
			Burst(go);
			Make.Clip(Make.Add<Animation>(go, "playAutomatically", false), "Hit", 0.3f);
			effect = go.AddComponent<HitEffect>();
		});
		return effect;
	}

	/// <summary>
	/// A particle burst of half a second that plays only when told.
	/// </summary>
	private static void Burst(GameObject go)
	{
		ParticleSystem.MainModule main = go.AddComponent<ParticleSystem>().main;
		main.playOnAwake = false;
		main.loop = false;
		main.duration = 0.5f;
	}
}
