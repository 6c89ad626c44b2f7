using UnityEngine;

/// <summary>
/// The forest scene's dino controller (the scene is never loaded: MenuScript.CheckTheme always
/// picks "GamePlay"), so it holds only what PlayArea calls.
/// </summary>
public class DinoCtrl_F : MonoBehaviour {

	public static DinoCtrl_F myScript;

	void Awake () {
		myScript = this;
	}

	// Stops the controller once the level is won or lost.
	public void MakeIdle () {
		enabled = false;
	}
}
