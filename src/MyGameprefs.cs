using UnityEngine;

/// <summary>
/// The PlayerPrefs key names, in one place so every script reads and writes the same keys.
/// </summary>
public static class MyGameprefs {

	public const string GameMode = "GameMode";
	public const string GameTheme = "GameTheme";
	public const string TotalScore = "TotalScore";
	public const string LevelScore = "LevelScore";
	public const string Current1Level = "Current1Level";
	public const string Current2Level = "Current2Level";
	public const string UnLckLevels1 = "UnLckLevels1";
	public const string UnLckLevels2 = "UnLckLevels2";
	public const string UnLckdLevels = "UnLckdLevels";
	public const string Coinns = "Coinns";
	public const string SelectedDino = "SelectedDino";

	// Dino 0 is owned from the start and never checked, so its flag has a key of its own.
	public const string UnLckDino1 = "UnLckDino1";
	// UpgardePage keeps a dino's flag under "dino" + its index, so dinos 1 to 9 use those keys.
	public const string UnLckDino2 = "dino1";
	public const string UnLckDino3 = "dino2";
	public const string UnLckDino4 = "dino3";
	public const string UnLckDino5 = "dino4";
	public const string UnLckDino6 = "dino5";
	public const string UnLckDino7 = "dino6";
	public const string UnLckDino8 = "dino7";
	public const string UnLckDino9 = "dino8";
	public const string UnLckDino10 = "dino9";
}
