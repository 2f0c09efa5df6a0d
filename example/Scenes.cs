using UnityEngine;

/// <summary>
/// Registers the game's scenes with the host, each built in code in place of a Unity scene file.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Assets.Make();
		Host.RegisterScene("Menu", () => { MenuScene.Build(); MenuCharacters.Build(); MenuAds.Build(); });
		Host.RegisterScene("Intro", IntroScene.BuildSingleTouch);
		Host.RegisterScene("IntroPad", IntroScene.BuildPad);
		Host.RegisterScene("IntroVersus", IntroScene.BuildVersus);
		Host.RegisterScene("Level1", Level1Scene.Build);
		Host.RegisterScene("Arena", ArenaScene.Build);
		Host.RegisterScene("Versus", VersusScene.Build);
		Host.RegisterScene("Island", IslandScene.Build);
	}
}
