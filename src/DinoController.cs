using UnityEngine;

/// <summary>
/// On the player's dino root (tagged "Dinos", beside DinoCollider): shows the selected dino and
/// moves it by the Horizontal and Vertical axes.
/// </summary>
public class DinoController : MonoBehaviour {

	public static DinoController myScript;

	// The ten dinos, in UpgardePage's order.
	public DinoCharacter[] Dinos;
	public DinoCharacter MainDino_player;

	/// <summary>
	/// The current movement; DinoCollider pushes what it hits by it.
	/// </summary>
	public Vector3 DinoMovement;
	public float Speed = 10;

	bool Is_Idle = false;

	void Awake () {
		myScript = this;
		// SelectedDino is the index UpgardePage.charSelect stores; only that dino is shown.
		int selected = PlayerPrefs.GetInt(MyGameprefs.SelectedDino);
		MainDino_player = Dinos[selected];
		for(int i = 0; i < Dinos.Length; i++){
			Dinos[i].gameObject.SetActive(i == selected);
		}
	}

	void Update () {
		// The fail popup holds the dino only while Is_LevelFail is set; watchVideoContinue clears it.
		if(Is_Idle || GameTimerHandler.myScript.Is_LevelFail)
			return;
		DinoMovement = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * Speed;
		transform.Translate(DinoMovement * Time.deltaTime);
	}

	/// <summary>
	/// Stops the dino: for good once the level is won; on a fail, while GameTimerHandler.Is_LevelFail
	/// holds, so that it moves again in the minute that watchVideoContinue gives.
	/// </summary>
	public void MakeIdle () {
		Is_Idle = DinoCollider.Is_LeveComplete;
		DinoMovement = Vector3.zero;
	}
}
