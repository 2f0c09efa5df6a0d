using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a fresh run of the game for a test, as a new app start would: the host reset, the game's
/// per-run statics cleared, the example's scenes registered and the first scene loaded.
/// </summary>
public static class Game
{
	public static void Start(string scene)
	{
		Host.Reset();
		SetStatic(typeof(IntroBreaker), "_wasPlayed", false);
		SetStatic(typeof(MainMenu), "levelToLoad", null);
		SetStatic(typeof(AdStarter), "_count", 0);
		SetStatic(typeof(Creature), "_active", true);
		Creature.livingCreatures.Clear();
		((IDictionary<string, LevelSegment>)GetStatic(typeof(LevelCacher), "_loadedPrefabSegments")).Clear();
		Scenes.Register();
		Host.LoadScene(scene);
	}

	/// <summary>
	/// Runs the lines as typed at the start's prompt.
	/// </summary>
	public static void Type(params string[] lines)
	{
		foreach (string line in lines)
		{
			Commands.Run(line);
		}
	}

	private static void SetStatic(System.Type type, string field, object value)
	{
		type.GetField(field, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, value);
	}

	private static object GetStatic(System.Type type, string field)
	{
		return type.GetField(field, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
	}
}
