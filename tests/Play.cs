using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does (its scenes registered, "Menu" loaded, one frame) on a fresh
/// stand-in, and plays it with the example's typed commands.
/// </summary>
public abstract class Play
{
	protected Play() { Host.Reset(); Scenes.Register(); }

	/// <summary>The first launch; saved values set here stand for an earlier run's.</summary>
	protected static void Launch(params (string key, object value)[] saved)
	{
		foreach (var (key, value) in saved)
		{
			if (value is int i) PlayerPrefs.SetInt(key, i);
			else PlayerPrefs.SetString(key, (string)value);
		}
		Host.LoadScene("Menu");
		Host.RunFrames(1);
	}

	protected static void Do(params string[] commands) { foreach (string c in commands) Commands.Run(c); }

	/// <summary>Menu to game play: level selection, the shown level, the dino page, Play.</summary>
	protected static void EnterGame(int unlocked = 1, params (string key, object value)[] saved)
	{
		Launch(saved.Append((MyGameprefs.UnLckLevels1, (object)unlocked)).ToArray());
		Do("wait 1.3", "click MenuPlay", "wait 1", "click LevelPlay", "wait 1", "click DinoPlay", "wait 0.1");
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	/// <summary>Game play started past the help (level 1) and the task panel.</summary>
	protected static void StartLevel(int level = 1, params (string key, object value)[] saved)
	{
		EnterGame(level, saved);
		if (level == 1) Do("click HelpcloseBtn");
		Do("click Start_btn");
		Assert.True(PlayArea.mYScript.Is_GameStarted);
	}

	protected static GameObject Find(string name) { return Host.FindActive(name); }
	protected static bool Shown(string name) { return Find(name) != null; }
	protected static string Txt(string name) { return Find(name).GetComponent<Text>().text; }
	protected static string Label(string row) { return Find(row).transform.GetChild(0).GetComponent<Text>().text; }
	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	protected static AudioSource Sound(string name) { return Host.Objects().First(o => o.name == name).GetComponent<AudioSource>(); }
}
