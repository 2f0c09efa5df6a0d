/*
 * Drives the Versus scene through typed touch, tap and wait commands and checks its state. The
 * first test holds two corners together so two players are created. It then checks each corner's
 * skin and controls and each score bar's player, and taps both screen halves in rounds until the
 * rules report game over, checking bars and stars along the way. The second test checks that
 * corners never held together create no players.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The versus mode, driven as typed in the Versus scene.
/// </summary>
public class VersusTests
{
	[Fact]
	public void TwoCornersHeldLockIn_PlayersPushEachOffUntilTheFirstReachesTheScoreToWin()
	{
		Game.Start("Versus");
		// The short wait lets the notification show its hint before it is checked.
		Game.Type("wait 0.1");
		GameObject hint = Host.Get<GameObject>(Object.FindObjectOfType<Notification>(), "_content");
		Assert.True(hint.activeSelf);

		Game.Type("touch 0 0.05 0.95");
		Assert.False(hint.activeSelf);
		Game.Type("touch 1 0.95 0.95", "wait 1.8", "release 0", "release 1");

		PlayerController controller = Object.FindObjectOfType<PlayerController>();
		RulesVersus rules = Object.FindObjectOfType<RulesVersus>();
		List<Player> players = controller.GetPlayers();
		Assert.Equal(2, players.Count);
		var bars = new Dictionary<Player, VersusScoreUpdater>();
		string[] corners = { "UpperLeft", "UpperRight" };
		// The first corner's controls must take the left half of the screen and the second's the
		// right, matching the taps below.
		CornerTouch.Type[] halves = { CornerTouch.Type.Left, CornerTouch.Type.Right };
		for (int i = 0; i < 2; i++)
		{
			CharacterSelectorItem item = GameObject.Find("Corner" + corners[i]).GetComponent<CharacterSelectorItem>();
			Assert.Same(item.GetSkin(), players[i].skin);
			Assert.Same(item.GetControls(), players[i].movement.controls);
			Assert.Equal(halves[i], item.GetControls().type);
			bars[players[i]] = GameObject.Find("Score" + corners[i]).GetComponent<VersusScoreUpdater>();
			Assert.Same(players[i], bars[players[i]].GetPlayer());
		}
		Assert.Equal(StateController.UIState.IN_GAME, StateController.script.GetState());

		// The cap of 40 rounds keeps the loop finite; if the game never ends, the END_GAME check
		// below fails.
		for (int round = 0; round < 40 && !rules.IsGameOver(); round++)
		{
			// Taps at x 0.25 and 0.75 land on the left and right halves, one per player.
			Game.Type("tap 0.25 0.5", "wait 0.2", "tap 0.75 0.5", "wait 0.3");
			foreach (Player player in players)
			{
				Player other = players.First(p => p != player);
				VersusScoreUpdater bar = bars[player];
				// A bar shows one line per whole point, so a score of 3 means three active clones.
				Assert.Equal((int)player.scoreItem.GetScore(), Lines(bar));
				// Only a strict leader wears the star: a tie has none.
				Assert.Equal(player.scoreItem.GetScore() > other.scoreItem.GetScore(), Host.Get<GameObject>(bar, "_star").activeSelf);
			}
		}

		Assert.Equal(StateController.UIState.END_GAME, StateController.script.GetState());
		Player winner = controller.GetPlayerWithHighestScore();
		Player loser = players.First(p => p != winner);
		Assert.Equal(rules.GetScoreToWin(), (int)winner.scoreItem.GetScore());
		Assert.True(loser.scoreItem.GetScore() < winner.scoreItem.GetScore());
		// At the end, the camera follows the winner alone.
		Assert.Equal(new[] { winner.transform }, Host.Get<List<Transform>>(Camera2D.script, "_targets"));
	}

	[Fact]
	public void OneCornerHeldAloneNeverLocks()
	{
		Game.Start("Versus");
		// Corner 0 is released right after corner 1 is pressed, so the two are never held together
		// for any wait.
		Game.Type("touch 0 0.95 0.05", "wait 2", "touch 1 0.05 0.05", "release 0", "wait 2");
		Assert.Empty(Object.FindObjectOfType<PlayerController>().GetPlayers());
		Assert.Equal(StateController.UIState.BEFORE_IN_GAME, StateController.script.GetState());
	}

	/// <summary>
	/// Score lines a bar shows.
	/// </summary>
	private static int Lines(VersusScoreUpdater bar)
	{
		Transform template = Host.Get<Transform>(bar, "_prefabLine");
		int count = 0;
		foreach (Transform child in bar.transform)
		{
			// Only active clones of the template count; the template and inactive clones are
			// skipped.
			if (child.name == template.name + "(Clone)" && child.gameObject.activeSelf)
			{
				count++;
			}
		}
		return count;
	}
}
