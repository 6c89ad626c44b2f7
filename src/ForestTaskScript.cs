using UnityEngine;

/// <summary>
/// The forest scene's task holder (the scene is never loaded).
/// </summary>
public class ForestTaskScript : MonoBehaviour {

	public static ForestTaskScript myScript;

	public int CurrentLevel;

	void Awake () {
		myScript = this;
		CurrentLevel = PlayerPrefs.GetInt(MyGameprefs.Current2Level);
	}
}
