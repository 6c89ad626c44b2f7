/*
 * While Is_LevelSel is set, a press that begins inside TouchTexture lets horizontal mouse motion
 * drag DragableObj. Releasing lets the motion coast out, and passing either limit eases the object
 * back.
 */
using UnityEngine;

public class LevelScroll : MonoBehaviour {

	public static LevelScroll myScript;

    public GameObject DragableObj;

	public int SpeedScroll;

	public float Maxlimit;
	
	public float Minlimit;
	
	public GUITexture TouchTexture;

    bool Is_OnTexture;

	float Diff_X;

	float Init_X;

	float Offset;

	bool MouseClickDown;

	bool isMoving;

	public bool Is_LevelSel;

	// Use this for initialization
	void Start () {

		myScript = this;

	}
	
	// Update is called once per frame
	void Update () {

		if(Is_LevelSel){

			if(Input.GetMouseButtonDown(0))
			{
                if (TouchTexture.GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition)){

                    Is_OnTexture = true;
                    
                }

				Init_X = Input.mousePosition.x;
				
				MouseClickDown = true;
				
			}

			if(Input.GetMouseButtonUp(0))
			{
				
				MouseClickDown = false;

                Is_OnTexture = false;
				
			}

			if(MouseClickDown && Is_OnTexture){

				Diff_X = Input.mousePosition.x - Init_X;
				
				Init_X = Input.mousePosition.x;
				
				// Example: a 40-pixel move gives Offset 0.04, and with SpeedScroll 50 the object
				// shifts 2 units that frame.
				Offset = Diff_X * 0.001f;
				
				if(Diff_X < 0.1f && Diff_X > -0.1f)
				{
					
					isMoving = false;
					
				}else {
					
					isMoving = true;
					
				}

			}else{
				
				// After release the last offset decays by a quarter per frame (0.04, 0.03,
				// 0.0225...), so the object glides to a stop.
				Offset = Offset * 0.75f;
				
				
			}

            DragableObj.transform.position = new Vector3(Offset * SpeedScroll + DragableObj.transform.position.x, DragableObj.transform.position.y, DragableObj.transform.position.z);
            // Maxlimit acts as the left edge and Minlimit as the right. Past either one, Lerp by
            // 12*deltaTime (0.2 at 60 fps) pulls the object a fifth of the way back each frame.
            if (DragableObj.transform.position.x <= Maxlimit)
            {
                DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position, new Vector3(Maxlimit, DragableObj.transform.position.y, DragableObj.transform.position.z), 12 * Time.deltaTime);
            }
            if (DragableObj.transform.position.x >= Minlimit)
            {
                DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position, new Vector3(Minlimit, DragableObj.transform.position.y, DragableObj.transform.position.z), 12 * Time.deltaTime);
            }

		}
		
	}
}
