/*
 * Drives Level1 through typed taps, keys, touches and waits and checks the controls, push combat
 * and power punch, and the assassin rules from the first touch to the end screen, restart and
 * losing. TapAimed waits until the spinning aim points the wanted way before tapping, which makes
 * moves land in a known direction.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Touch controls, movement and push combat, and the assassin rules with the end of a game,
/// driven in Level1 as typed.
/// </summary>
public class Level1Tests
{
	private static Player Player()
	{
		return UnityEngine.Object.FindObjectOfType<PlayerController>().GetPlayer();
	}

	/// <summary>
	/// Taps as a person does when the spinning aim points that way (degrees, 0 is right), then waits.
	/// </summary>
	private static void TapAimed(float wait, float degrees = 0f)
	{
		Controls controls = Player().movement.controls;
		// Polls in 0.017 s steps, at most 60 of them (about one second), until the aim is within 6
		// degrees of the target. DeltaAngle handles wrap-around, so 358 against 0 counts as 2. If
		// the aim never comes close enough, it taps anyway once the cap is reached.
		for (int i = 0; i < 60 && Mathf.Abs(Mathf.DeltaAngle(controls.GetAngle(), degrees)) > 6f; i++)
		{
			Game.Type("wait 0.017");
		}
		// Invariant culture keeps the wait written as "0.5", never "0,5".
		Game.Type("tap 0.5 0.5", "wait " + wait.ToString(System.Globalization.CultureInfo.InvariantCulture));
	}

	[Fact]
	public void TapAndDebugKeyMove_CornerTakesItsRegionOnly_PadMovesOnlyPastDeadZone()
	{
		Game.Start("Level1");
		// This cast throws if the active control type is not single-touch, so the test relies on
		// the default controls.
		var single = (SingleTouchControls)Player().movement.controls;
		int moves = 0;
		single.Move += () => moves++;
		float angle = single.GetAngle();
		// The tap and the debug Space key should each count as one move, giving 2.
		Game.Type("wait 0.25", "tap 0.5 0.5", "key Space");
		Assert.NotEqual(angle, single.GetAngle());
		Assert.Equal(2, moves);
		// Restricted to the lower-left corner, only one of these two taps should count, taking
		// moves from 2 to 3.
		single.type = CornerTouch.Type.LowerLeft;
		Game.Type("tap 0.75 0.75", "tap 0.25 0.25");
		Assert.Equal(3, moves);

		Assets.controls.SetActiveControlType(Assets.pad);
		// Reloads the level so it spawns the pad controls that the cast below requires.
		Game.Type("load Level1", "wait 0.1");
		var pad = (PadControls)Player().movement.controls;
		moves = 0;
		pad.Move += () => moves++;
		// A drag of 0.005 stays inside the dead zone and gives no move; the later drag of 0.05 by
		// 0.1 does.
		Game.Type("touch 0 0.5 0.5", "move 0 0.505 0.5", "release 0");
		Assert.Equal(0, moves);
		Game.Type("touch 0 0.5 0.5", "move 0 0.55 0.6", "release 0");
		Assert.Equal(1, moves);
		// Force is the drag direction in pixels, normalized: on a 1920x1080 screen (96, 108) gives
		// about (0.664, 0.747).
		Vector2 drag = new Vector2(0.05f * Screen.width, 0.1f * Screen.height).normalized;
		Assert.True(Vector2.Distance(drag, pad.GetForce()) < 0.01f);
	}

	[Fact]
	public void MovePushesPlayerIntoTarget_TargetPushedAndHatKnockedOff_LegsStep_GetsUp()
	{
		Game.Start("Level1");
		Player player = Player();
		Creature target = GameObject.Find("Target").GetComponent<Creature>();
		Transform foot = player.transform.Find("LegRight/Foot");
		// The first tap only starts the game (see the session test), so the move under test is the
		// aimed tap that follows.
		Game.Type("tap 0.5 0.5");
		Vector2 start = player.transform.position;
		float targetX = target.transform.position.x;
		TapAimed(0.5f);

		Assert.True(player.transform.position.x > start.x + 1f);
		Assert.True(target.transform.position.x > targetX + 1f);
		Assert.Null(target.transform.Find("BodyContainer/Hat"));
		Assert.Contains(UnityEngine.Object.FindObjectsOfType<HitEffect>(), h => h.forceRatio > 0f);
		Assert.NotEqual(0f, Camera.main.transform.eulerAngles.z);
		Assert.True(foot.position.x > start.x + 1f);
		Vector2 aimed = (Vector2)player.transform.position + player.movement.controls.GetForce() * 2f;
		Assert.True(Vector2.Distance(aimed, GameObject.Find("Marker").transform.position) < 0.3f);

		// Tilts the body by 60 degrees and expects it back within 10 degrees of upright after 3 s.
		player.thisRigidbody.rotation = 60f;
		Game.Type("wait 3");
		Assert.True(Mathf.Abs(Mathf.DeltaAngle(0f, player.transform.eulerAngles.z)) < 10f);
	}

	[Fact]
	public void TwoMovesWithinHalfASecondPowerPunch()
	{
		Game.Start("Level1");
		ParticleSystem punch = Player().GetComponentInChildren<PowerPunchEffect>().GetComponent<ParticleSystem>();
		// Going by the test's name, the third tap comes 0.6 s after the second, which is more than
		// half a second, so no power punch should play; the fourth, 0.3 s later, should trigger
		// it.
		Game.Type("tap 0.5 0.5", "wait 1", "tap 0.5 0.5", "wait 0.6", "tap 0.5 0.5");
		Assert.False(punch.isPlaying);
		Game.Type("wait 0.3", "tap 0.5 0.5");
		Assert.True(punch.isPlaying);
	}

	[Fact]
	public void FirstTouchStarts_KnockingBothOffWins_XpPerEnemyKept_EndShown_RestartCountsOneSession()
	{
		Game.Start("Level1");
		Player player = Player();
		Game.Type("wait 0.1");
		Assert.Equal(StateController.UIState.BEFORE_IN_GAME, StateController.script.GetState());
		Assert.False(Creature.Active);
		Assert.True(Vector2.Distance(GameObject.Find("Start").transform.position, player.transform.position) < 0.05f);
		Assert.Equal(1, Assets.gameData.SessionId);
		int xp = Assets.xp.XP;
		int enemies = Creature.livingCreatures.Count(c => !(c is Player));

		var log = new StringWriter();
		TextWriter console = Console.Out;
		// Redirects console output to catch the analytics line; the finally block restores it even
		// if a tap throws.
		Console.SetOut(log);
		try
		{
			Game.Type("tap 0.5 0.5");
			TapAimed(1f);
			TapAimed(1f);
			TapAimed(4f);
		}
		finally
		{
			Console.SetOut(console);
		}

		Assert.Equal(StateController.UIState.END_GAME, StateController.script.GetState());
		Assert.All(Creature.livingCreatures.Where(c => !(c is Player)), c => Assert.True(c.HasDied()));
		// Expects 10 XP for each enemy counted before the game.
		Assert.Equal(xp + 10 * enemies, Assets.xp.XP);
		Assert.True(player.GetComponent<Animation>().IsPlaying("Celebrate"));
		Assert.False(PauseManager.IsPaused());
		Assert.True(Mathf.Abs(Camera.main.transform.position.x - player.transform.position.x) < 0.5f);
		Assert.True(GameObject.Find("EndOverlay").activeSelf);
		Assert.Equal(UnityEngine.Object.FindObjectOfType<Criterias>().GetList().Length,
			UnityEngine.Object.FindObjectsOfType<ConditionUIItem>().Count(i => i.transform.Find("Mark").gameObject.activeSelf));
		Assert.Contains("Analytics: Level1:score = " + player.scoreItem.GetScore(), log.ToString());

		Game.Type("click Restart", "wait 0.1");
		Assert.Equal(StateController.UIState.BEFORE_IN_GAME, StateController.script.GetState());
		// Restart should start session 2 and keep the XP already earned.
		Assert.Equal(2, Assets.gameData.SessionId);
		Assert.Equal(xp + 10 * enemies, Assets.xp.XP);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void FallingOffOrTappingTooOftenLoses(bool fallOff)
	{
		Game.Start("Level1");
		Game.Type("tap 0.5 0.5");
		if (fallOff)
		{
			TapAimed(4f, 180f);
			Assert.True(Player().HasDied());
		}
		else
		{
			// One start tap followed by four more taps without waiting should lose the game.
			Game.Type("tap 0.5 0.5", "tap 0.5 0.5", "tap 0.5 0.5", "tap 0.5 0.5");
		}
		Assert.Equal(StateController.UIState.END_GAME, StateController.script.GetState());
		// This cast throws if the level's rules are of another GameRules type.
		Assert.False(((RulesAssasin)UnityEngine.Object.FindObjectOfType<GameRules>()).ShouldCelebrate());
		Assert.True(GameObject.Find("EndOverlay").activeSelf);
	}
}
