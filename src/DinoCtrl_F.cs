using UnityEngine;

/// <summary>
/// The forest scene's dino controller (the scene is never loaded: MenuScript.CheckTheme always
/// picks "GamePlay").
/// </summary>
public class DinoCtrl_F : MonoBehaviour {

	public static DinoCtrl_F myScript;

	public float Speed = 10;

	bool Is_Idle = false;

	void Awake () {
		myScript = this;
	}

	void Update () {
		if(Is_Idle)
			return;
		transform.Translate(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * Speed * Time.deltaTime);
	}

	public void MakeIdle () {
		Is_Idle = true;
	}
}
