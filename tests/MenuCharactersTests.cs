/*
 * Drives the Menu scene's character selector, belts bar, new-character overlay, purchase confirm
 * overlay and reward reveal through typed clicks and waits, then checks the kept skin, belt marks,
 * overlay state and camera shake. The first "wait 4" in each test lets the logo finish, since the
 * menu only reaches MAIN_MENU after about 2.6 s.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Characters, skins and belts, and the confirm and reward overlays, driven as typed in the Menu.
/// </summary>
public class MenuCharactersTests
{
	[Fact]
	public void PressedCharacterBecomesTheKeptSkin_PressedAgainCloses_MenuShowsItDressed()
	{
		Game.Start("Menu");
		Game.Type("wait 4", "click Characters", "wait 0.5");
		ButtonCharacter[] buttons = GameObject.Find("CharacterSelector").GetComponentsInChildren<ButtonCharacter>();
		Assert.Equal(Assets.skinList.Count, buttons.Length);
		// Compares only neighbouring buttons, so a colour repeated further apart would still pass.
		for (int i = 1; i < buttons.Length; i++)
		{
			Assert.NotEqual(Background(buttons[i - 1]), Background(buttons[i]));
		}
		// Single throws unless exactly one button shows the active skin.
		ButtonCharacter current = buttons.Single(b => b.skin == Assets.skins.ActiveSkin);
		Assert.True(Host.Get<GameObject>(current, "_selectedMark").activeSelf);

		OddmanSkin chosen = Assets.skinList.First(s => s != current.skin);
		Game.Type("click " + chosen.name, "wait 0.5");
		Assert.Same(chosen, Assets.skins.ActiveSkin);
		Assert.False(Host.Get<GameObject>(current, "_selectedMark").activeSelf);
		Game.Type("click " + chosen.name);
		// GameObject.Find sees only active objects, so this passes whether the selector was hidden
		// or destroyed.
		Assert.Null(GameObject.Find("CharacterSelector"));

		Game.Type("load Menu", "wait 1");
		Transform shown = GameObject.Find("ActiveCharacter").transform.GetChild(0);
		// Unity names an instantiated copy after its prefab with "(Clone)" appended.
		Assert.Equal(chosen.characterAnimatedForUI.name + "(Clone)", shown.name);
		Assert.Equal(1, shown.Find("Head").childCount);
	}

	[Fact]
	public void BeltsBarMarksThePassedBeltsThenSelectsTheCurrent()
	{
		Game.Start("Menu");
		// XP set exactly to the third belt's threshold should count as reaching it, giving index
		// 2.
		Assets.xp.XP = Assets.xp.GetAllItems()[2].neededXP;
		Game.Type("wait 4", "click Belts", "wait 3");
		int current = Assets.xp.GetCurrentItemIndex();
		Assert.Equal(2, current);
		OverlayBelts overlay = GameObject.Find("BeltsOverlay").GetComponent<OverlayBelts>();
		List<OverlayBeltsItem> belts = Host.Get<List<OverlayBeltsItem>>(overlay, "_belts");
		Assert.Equal(Assets.xp.GetAllItems().Count, belts.Count);
		for (int i = 0; i < belts.Count; i++)
		{
			Assert.Equal(i < current, Host.Get<bool>(belts[i], "_wasPassed"));
			Assert.Equal(i == current, Host.Get<Animation>(belts[i], "_animation").IsPlaying("ActiveBelt"));
		}
		// In a Unity ScrollRect, 0 is the bottom, so this expects the view scrolled away from the
		// bottom.
		Assert.True(GameObject.Find("BeltsView").GetComponent<ScrollRect>().verticalNormalizedPosition > 0f);
	}

	[Fact]
	public void SkinUnlockedByXPIsNewUntilTheNewCharacterOverlayShowedIt()
	{
		Game.Start("Menu");
		Assert.Null(Assets.skins.GetNewPart());
		Assets.xp.XP = Assets.xp.GetAllItems()[1].neededXP;
		// Single throws unless exactly one skin unlocks at level 1.
		OddmanSkin unlocked = Assets.skinList.Single(s => s.neededXPLevel == 1);
		Assert.Same(unlocked, Assets.skins.GetNewPart());

		Game.Type("wait 4", "click NewCharacter", "wait 0.1");
		Assert.NotNull(GameObject.Find("NewCharacterGfx/" + unlocked.characterAnimatedForUI.name + "(Clone)"));
		Assert.False(unlocked.IsNew);
		Assert.Null(Assets.skins.GetNewPart());
	}

	[Fact]
	public void ConfirmPlaysEveryPurchaseAnimationThenConfirmsAndCloses_EachTime_CancelCancels()
	{
		Game.Start("Menu");
		Game.Type("wait 4", "click BuyButton");
		OverlayConfirmPrice overlay = GameObject.Find("ConfirmPrice").GetComponent<OverlayConfirmPrice>();
		int confirmed = 0, cancelled = 0;
		overlay.Confirm += () => confirmed++;
		overlay.Cancel += () => cancelled++;
		Assert.NotEmpty(Host.Get<Text>(overlay, "_textMessage").text);
		Assert.NotEmpty(Host.Get<Text>(overlay, "_price").text);
		Assert.Equal(1, Host.Get<Transform>(overlay, "_previewArea").childCount);
		PurchaseAnimation[] animations = overlay.GetComponentsInChildren<PurchaseAnimation>();
		float longest = animations.Max(a => a.GetComponent<Animation>().clip.length);
		// Waits 0.1 s less than the longest purchase animation; the next 0.2 s passes its end. For
		// a 1.5 s clip, that is 1.4 s and then 1.6 s.
		string almost = "wait " + (longest - 0.1f).ToString(CultureInfo.InvariantCulture);

		// Runs twice so the reopened overlay must confirm again; the counters are cumulative.
		for (int round = 1; round <= 2; round++)
		{
			Game.Type("click BuyButton", "click Confirm", almost);
			Assert.Equal(round - 1, confirmed);
			Assert.True(overlay.gameObject.activeSelf);
			Game.Type("wait 0.2");
			Assert.Equal(round, confirmed);
			Assert.False(overlay.gameObject.activeSelf);
		}
		Game.Type("click BuyButton", "click Cancel", "wait 2");
		Assert.Equal(1, cancelled);
		Assert.Equal(2, confirmed);
		Assert.False(overlay.gameObject.activeSelf);

		foreach (PurchaseAnimation animation in animations)
		{
			Object.Destroy(animation);
		}
		// Object.Destroy takes effect at the end of the frame, so the wait lets the animations go
		// before Confirm, which should then close at once.
		Game.Type("wait 0.1", "click BuyButton", "click Confirm");
		Assert.Equal(3, confirmed);
		Assert.False(overlay.gameObject.activeSelf);
	}

	[Fact]
	public void RewardRevealLocksShakesUnlocks_BackgroundOpensThenIdles()
	{
		Game.Start("Menu");
		Game.Type("wait 4");
		Vector3 rest = Camera2D.script.transform.position;
		Game.Type("click Reward", "wait 0.2");
		OverlayRewardBackground background = GameObject.Find("RewardOverlay").GetComponentInChildren<OverlayRewardBackground>();
		Assert.True(Host.Get<Animation>(background, "_animation").IsPlaying("Open"));
		Assert.NotNull(GameObject.Find("RewardOverlayPadlock"));
		Game.Type("wait 0.3");
		// Vector3 compares exactly here, so any shake offset counts as moved.
		Assert.NotEqual(rest, Camera2D.script.transform.position);
		Game.Type("wait 0.5");
		Assert.Null(GameObject.Find("RewardOverlayPadlock"));
		// "Iddle" is the clip's name as spelled in the scene.
		Assert.True(Host.Get<Animation>(background, "_animation").IsPlaying("Iddle"));
		Game.Type("wait 1");
		Assert.True(Vector3.Distance(rest, Camera2D.script.transform.position) < 0.001f);
	}

	private static Color Background(ButtonCharacter button)
	{
		return Host.Get<Image>(button, "_background").color;
	}
}
