/*
 * Moves a target object toward one of several camera anchors that belong to the current player
 * dino. A button press advances an index, and each frame the target's position and rotation ease
 * toward the anchor that index picks. Until the first click the index is 0, and no easing happens.
 * DinoController.myScript and its MainDino_player must already exist once the index is non-zero.
 */
using UnityEngine;

public class CamScript : MonoBehaviour {

	public GUITexture Btn_Cam;
	public GameObject Target;
	/// <summary>
	/// 0 means no anchor is chosen yet. BtnClick keeps it in the range 1 to 4 after that.
	/// </summary>
	int CamCount = 0;

	public GameObject CamAtPos1;
	public GameObject CamAtPos2; 
	public GameObject CamAtPos3; 
	public GameObject CamAtPos4;

	void Start () {
		CamCount = 0;
	}

	void Update () {

		if(Input.GetMouseButtonDown(0)){
			ButtonEventDown(Input.mousePosition);
		}

		// The lerp factor Time.deltaTime * 2 covers a fixed share of the remaining gap each frame.
		// At 60 fps that is about 3.3 percent, so the target eases in and slows near the anchor.
		if(CamCount == 1){
			Target.transform.position = 
				Vector3.Lerp(Target.transform.position, DinoController.myScript.MainDino_player.CamPos[1].transform.position,Time.deltaTime * 2);
			Target.transform.rotation = 
				Quaternion.Slerp(Target.transform.rotation, DinoController.myScript.MainDino_player.CamPos[1].transform.rotation, Time.deltaTime * 2);
		}else if(CamCount == 2){
			Target.transform.position = Vector3.Lerp(Target.transform.position, DinoController.myScript.MainDino_player.CamPos[2].transform.position, Time.deltaTime * 2);
			Target.transform.rotation = Quaternion.Slerp(Target.transform.rotation, DinoController.myScript.MainDino_player.CamPos[2].transform.rotation, Time.deltaTime * 2);
		}else if(CamCount == 3){
			Target.transform.position = Vector3.Lerp(Target.transform.position, DinoController.myScript.MainDino_player.CamPos[3].transform.position, Time.deltaTime * 2);
			Target.transform.rotation = Quaternion.Slerp(Target.transform.rotation, DinoController.myScript.MainDino_player.CamPos[3].transform.rotation, Time.deltaTime * 2);
		}else if(CamCount == 4){
			// Index 4 maps back to CamPos[0], so the four settings cover CamPos entries 0 to 3.
			Target.transform.position = Vector3.Lerp(Target.transform.position, DinoController.myScript.MainDino_player.CamPos[0].transform.position, Time.deltaTime * 2);
			Target.transform.rotation = Quaternion.Slerp(Target.transform.rotation, DinoController.myScript.MainDino_player.CamPos[0].transform.rotation, Time.deltaTime * 2);
		}

	}
	
	void ButtonEventDown(Vector3 Pos){
		
	}

	public void BtnClick(){
		Debug.Log("cam click " + CamCount);
		// The count cycles 0→1→2→3→4→1. A value of 4 wraps to 1 instead of 0, so the no-movement
		// state only exists before the first click.
		if(CamCount<=3){
			CamCount++;
		}else{
			CamCount = 1 ; 
		}
	}

	void CamMove(){
	}
}
