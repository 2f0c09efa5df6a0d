/*
 * Turns one typed line at a time into calls on Host, which sets the input state and advances
 * frames. Every input command ends with at least one Host.Frame, so the game has reacted before
 * the next line is read. State builds a readable snapshot from live scene objects and the shared
 * Assets fields. Numbers are parsed with the invariant culture, so decimals always use a dot.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The text commands a person types to play: each one sets the host's input and runs frames.
/// Positions are viewport coordinates, 0 to 1 from the bottom left corner.
/// </summary>
public static class Commands
{
	/// <summary>
	/// Printed after an unrecognised command, so it should list every case handled in Run.
	/// </summary>
	public const string Help = "wait S | tap X Y | touch ID X Y | move ID X Y | release ID | key K [S] | " +
		"mouse X Y down|up | click NAME | load SCENE | state | quit";

	/// <summary>
	/// Runs one command line; false when the command was quit.
	/// </summary>
	public static bool Run(string line)
	{
		// A null separator splits on any whitespace, and RemoveEmptyEntries drops runs of it. For
		// example, "  tap 0.5   0.5 " gives three words, and a blank line gives none.
		string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
		{
			return true;
		}
		// Arguments are read by index without a count check. A line with too few words throws
		// IndexOutOfRangeException to the caller, and a non-numeric value throws FormatException.
		switch (w[0])
		{
			case "quit":
				return false;
			case "wait":
				Host.Run(F(w[1]));
				break;
			case "tap":
				// Finger 0 is held down for exactly one frame and then released, with one more
				// frame so the release is processed.
				Host.Touch(0, Screen(w[1], w[2]));
				Host.Frame();
				Host.Release(0);
				Host.Frame();
				break;
			case "touch":
			// touch and move run the same code. Whether the finger begins or moves is left to
			// Host, based on the ID.
			case "move":
				Host.Touch(int.Parse(w[1]), Screen(w[2], w[3]));
				Host.Frame();
				break;
			case "release":
				Host.Release(int.Parse(w[1]));
				Host.Frame();
				break;
			case "key":
				// The name match ignores case, so "key space" and "key Space" both work. An
				// unknown key name throws ArgumentException.
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), w[1], true);
				Host.Key(key, true);
				// With no duration, the key is held for one frame's worth of time. If FrameRate is
				// 60, that is 1/60, about 0.0167 seconds.
				Host.Run(w.Length > 2 ? F(w[2]) : 1f / Host.FrameRate);
				Host.Key(key, false);
				Host.Frame();
				break;
			case "mouse":
				// The button counts as down only when the fourth word is exactly "down". Both "up"
				// and no fourth word release it.
				Host.Mouse(Screen(w[1], w[2]), w.Length > 3 && w[3] == "down");
				Host.Frame();
				break;
			case "click":
				// Only an active object is found, either by name or by a path such as
				// "Canvas/Button".
				GameObject target = GameObject.Find(w[1]);
				if (target == null)
				{
					Console.WriteLine("No active object named " + w[1]);
					break;
				}
				Host.Click(target);
				Host.Frame();
				break;
			case "load":
				// The scene loads at the end of this frame; the next one is its first.
				SceneManager.LoadScene(w[1]);
				Host.Frame();
				Host.Frame();
				break;
			case "state":
				Console.WriteLine(State());
				break;
			default:
				Console.WriteLine("Unknown command. " + Help);
				break;
		}
		return true;
	}

	/// <summary>
	/// What `state` prints: scene, UI state, creatures, camera, scores, currency and XP.
	/// </summary>
	public static string State()
	{
		var lines = new System.Collections.Generic.List<string>();
		lines.Add("scene " + SceneManager.GetActiveScene().name);
		StateController states = StaticInstance<StateController>.script;
		// Prints "ui -" when there is no StateController instance.
		lines.Add("ui " + (states != null ? states.GetState().ToString() : "-"));
		// Entries that are null are skipped, so destroyed creatures left in the list do not throw.
		foreach (Creature creature in Creature.livingCreatures.Where(c => c != null))
		{
			Vector2 pos = creature.transform.position;
			lines.Add(string.Format(CultureInfo.InvariantCulture, "creature {0} at ({1:0.00}, {2:0.00}) {3}",
				creature.name, pos.x, pos.y, creature.HasDied() ? "dead" : "alive"));
		}
		if (Camera.main != null)
		{
			Vector2 view = Camera.main.transform.position;
			lines.Add(string.Format(CultureInfo.InvariantCulture, "camera at ({0:0.00}, {1:0.00})", view.x, view.y));
		}
		PlayerController players = UnityEngine.Object.FindObjectOfType<PlayerController>();
		if (players != null)
		{
			foreach (Player player in players.GetPlayers().Where(p => p != null))
			{
				lines.Add("score " + player.name + " " + player.scoreItem.GetScore());
			}
		}
		foreach (Controls controls in UnityEngine.Object.FindObjectsOfType<Controls>())
		{
			// Mathf.Repeat wraps the angle into 0 up to 360, and "{1:0}" rounds it to whole
			// degrees. For example, -90 prints 270 and 450.4 prints 90.
			lines.Add(string.Format(CultureInfo.InvariantCulture, "aim {0} {1:0}", controls.name, Mathf.Repeat(controls.GetAngle(), 360f)));
		}
		RulesIsland island = UnityEngine.Object.FindObjectOfType<RulesIsland>();
		if (island != null)
		{
			lines.Add(string.Format(CultureInfo.InvariantCulture, "island progress {0:0.00}, highscore {1}{2}", island.GetEndlessProgress(),
				PlayerPrefs.GetFloat("highscore_" + SceneManager.GetActiveScene().name, 0f), island.IsNewHighscore() ? " (new)" : ""));
		}
		lines.Add("sessions " + Assets.gameData.SessionId);
		lines.Add("currency " + Assets.currency.GetAmount() + ", xp " + Assets.xp.XP);
		// The ads line is added only when an Ads instance exists.
		if (ElsaRex.Ads.Ads.HasInstance())
		{
			lines.Add("ads interstitial " + ElsaRex.Ads.Ads.native.interstitial.GetStatus() + ", rewarded " +
				ElsaRex.Ads.Ads.native.rewarded.GetStatus() + ", sound " + AudioListener.volume);
		}
		foreach (MovementTest mover in UnityEngine.Object.FindObjectsOfType<MovementTest>())
		{
			Vector2 pos = mover.transform.position;
			lines.Add(string.Format(CultureInfo.InvariantCulture, "mover {0} at ({1:0.00}, {2:0.00})", mover.name, pos.x, pos.y));
		}
		Skin newPart = Assets.skins.GetNewPart();
		lines.Add("skin " + Assets.skins.ActiveSkin.name + ", new " + (newPart != null ? newPart.name : "-") + ", overlays " +
			string.Join(" ", UnityEngine.Object.FindObjectsOfType<Overlay>().Select(o => o.name)));
		lines.Add("settings muted " + SoundManager.script.GetIsMuted() + ", quality " + QualitySettings.names[QualityManager.script.Level] +
			", controls " + Assets.controls.GetActiveControlType().id);
		return string.Join(Environment.NewLine, lines);
	}

	private static float F(string s)
	{
		// Because the invariant culture is used, "0.5" parses the same on any machine, while "0,5"
		// throws FormatException.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	private static Vector2 Screen(string x, string y)
	{
		// Scales viewport fractions to pixels. For example, 0.5 and 0.25 on a 1080 by 1920 screen
		// give (540, 480).
		return new Vector2(F(x) * UnityEngine.Screen.width, F(y) * UnityEngine.Screen.height);
	}
}
