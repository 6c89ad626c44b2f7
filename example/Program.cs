using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: takes the device's screen size (WIDTH HEIGHT, optional), registers the scenes, loads
/// "Menu" as the engine loads a game's first scene, runs one frame, then plays the commands read from
/// standard input, one a line, until it ends.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if (args.Length > 0)
		{
			if (args.Length == 2 && int.TryParse(args[0], out int width) && int.TryParse(args[1], out int height) && width > 0 && height > 0)
			{
				Screen.width = width;
				Screen.height = height;
			}
			else Console.WriteLine("The screen size is two whole numbers, WIDTH HEIGHT; kept " + Screen.width + " x " + Screen.height + ".");
		}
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
