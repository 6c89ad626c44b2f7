using UnityEngine;

/// <summary>
/// On the level selection page: steps through the levels the menu holds and shows the one it is on.
/// </summary>
public class LevelSelectionPage : MonoBehaviour {

	/// <summary>
	/// 1-based. MenuScript.LevelCheck sets it to the unlocked count; LevelPlay reads it.
	/// </summary>
	public static int CurrentLevel = 1;

	public static LevelSelectionPage mee;

	void Awake () {
		mee = this;
	}

	void OnEnable () {
		// After the last level is won the unlocked count is one past the levels that exist, so it
		// is kept inside them before LevelPlay reads MissionsInLevel with it.
		if(CurrentLevel > MenuScript.myScript.MissionsInLevel.Length){
			CurrentLevel = MenuScript.myScript.MissionsInLevel.Length;
		}
		if(CurrentLevel < 1){
			CurrentLevel = 1;
		}
		ShowLevel();
	}

	public void PrevLevel () {
		if(CurrentLevel > 1){
			CurrentLevel--;
		}
		ShowLevel();
	}

	public void NextLevel () {
		if(CurrentLevel < MenuScript.myScript.MissionsInLevel.Length){
			CurrentLevel++;
		}
		ShowLevel();
	}

	void ShowLevel () {
		MenuScript.myScript.Level_imge.sprite = MenuScript.myScript.MissionsInLevel[CurrentLevel - 1].lvlimage;
	}
}
