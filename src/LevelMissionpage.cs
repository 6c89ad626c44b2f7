using UnityEngine;

/// <summary>
/// Game-play scene: holds the mission icons.
/// </summary>
public class LevelMissionpage : MonoBehaviour {

	public static LevelMissionpage mee;

	// The four icons GamePlayScript.SetMissionData puts beside the mission texts, in slot order.
	public Sprite[] MyLevelMissionSprite;

	void Awake () {
		mee = this;
	}
}
