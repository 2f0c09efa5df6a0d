using System;
using UnityEngine;

/// <summary>
/// The start: does the host's part that Unity would do. Registers the game's scenes, loads Menu,
/// then reads one command a line from standard input and runs the frame loop for it.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Host.LoadScene(args.Length > 0 ? args[0] : "Menu");
		Console.WriteLine("Commands: " + Commands.Help);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!Commands.Run(line))
			{
				break;
			}
		}
	}
}
