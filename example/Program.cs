using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: registers the scenes, loads "Menu" as the engine loads a game's first scene, runs one
/// frame, then plays the commands read from standard input, one a line, until it ends.
/// </summary>
public static class Program
{
	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Host.LoadScene("Menu");
		Host.RunFrames(1);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Piped input is echoed so the game's lines can be read against the commands.
			if (Console.IsInputRedirected) Console.WriteLine("> " + line);
			Commands.Run(line);
		}
	}
}
