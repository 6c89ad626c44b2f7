/*
 * Polls each frame for a left mouse press and passes its screen position to a handler.
 */
using UnityEngine;

public class Btn_MGScript : MonoBehaviour {

	void Start () {
	
	}
	
	void Update(){
		
		if(Input.GetMouseButtonDown(0)){ 
			ButtonEventDown(Input.mousePosition) ; 
		}
		
	}
	
	void ButtonEventDown(Vector3 Pos){
		
	}
}
