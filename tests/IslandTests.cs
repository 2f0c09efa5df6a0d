using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The island run with its bosses and highscore, and the replay, driven as typed in Island: a tap
/// to start, a double tap aimed up that jumps the first gap, one more that crosses the second onto
/// the boss island, where the bosses knock the player back into the sea.
/// </summary>
public class IslandTests
{
	private static readonly string[] Run =
	{
		"tap 0.5 0.5", "wait 2.95",
		"tap 0.5 0.5", "tap 0.5 0.5", "wait 2.1",
		"tap 0.5 0.5", "tap 0.5 0.5", "wait 3.45",
	};

	[Fact]
	public void RunLaysIslandsToTheBoss_GameOverCountsAndKeepsTheNewHighscore()
	{
		Game.Start("Island");
		Game.Type(Run.Take(2).ToArray());
		Assert.Null(GameObject.Find("BossBanner"));
		Player player = Object.FindObjectOfType<PlayerController>().GetPlayer();
		Assert.InRange(Camera.main.transform.position.x, player.transform.position.x - 3f, player.transform.position.x + 3f);
		Game.Type(Run.Skip(2).ToArray());

		RulesIsland rules = Object.FindObjectOfType<RulesIsland>();
		Assert.Contains(Object.FindObjectsOfType<LevelSegment>(), segment => segment.IsBoss());
		Assert.NotNull(GameObject.Find("BossBanner"));
		Assert.NotEmpty(Object.FindObjectsOfType<Bullet>());
		Assert.Equal(StateController.UIState.END_GAME, StateController.script.GetState());
		Assert.True(player.HasDied());
		Assert.True(rules.GetEndlessProgress() > 2f);
		float score = Mathf.Floor(rules.GetEndlessProgress());
		Assert.Equal(score, player.scoreItem.GetScore());
		Assert.True(rules.IsNewHighscore());
		Assert.True(rules.ShouldCelebrate());
		Assert.Equal(score, PlayerPrefs.GetFloat("highscore_Island"));
		Assert.Equal(Color.yellow, GameObject.Find("ScoreBackground").GetComponent<Image>().color);
		Assert.Null(GameObject.Find("Best"));

		Game.Type("wait 10");
		Assert.Equal(score.ToString(), GameObject.Find("Score").GetComponent<Text>().text);
		Assert.Equal(score + "X", GameObject.Find("ProgressionMap").GetComponent<Text>().text);
	}

	[Fact]
	public void ReplayAfterGameOver_PlaysTheRecordedFramesBack()
	{
		Game.Start("Island");
		Game.Type(Run);
		Assert.Equal(StateController.UIState.END_GAME, StateController.script.GetState());
		// Four seconds after game over the recording has stopped: the hats knocked off stay off.
		Game.Type("wait 3.5");
		Eatable[] knockedOff = Object.FindObjectsOfType<Eatable>().Where(eatable => eatable.Ratio >= 1f).ToArray();
		Assert.NotEmpty(knockedOff);
		Assert.Equal(StateController.UIState.END_GAME, StateController.script.GetState());

		Game.Type("wait 1");
		Assert.Equal(StateController.UIState.REPLAY, StateController.script.GetState());
		Assert.Contains(knockedOff, eatable => eatable.Ratio < 1f);

		Game.Type("wait 12");
		Assert.All(knockedOff, eatable => Assert.Equal(1f, eatable.Ratio));
	}

	[Fact]
	public void SecondRunNotBetter_IsNoNewHighscore()
	{
		Game.Start("Island");
		Game.Type(Run);
		float first = PlayerPrefs.GetFloat("highscore_Island");

		Game.Type("load Island");
		Game.Type(Run);
		RulesIsland rules = Object.FindObjectOfType<RulesIsland>();
		float second = Object.FindObjectOfType<PlayerController>().GetPlayer().scoreItem.GetScore();
		Assert.True(rules.IsGameOver());
		Assert.True(second <= first);
		Assert.False(rules.IsNewHighscore());
		Assert.Equal(first, PlayerPrefs.GetFloat("highscore_Island"));
		Assert.NotNull(GameObject.Find("Best"));
		Assert.NotEqual(Color.yellow, GameObject.Find("ScoreBackground").GetComponent<Image>().color);
	}
}
