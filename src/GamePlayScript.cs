/*
 * Sets up the gameplay scene and routes its UI buttons. Start publishes the instance as mee,
 * branches on the saved GameMode preference (1 is arcade) and fills the mission panel a second
 * later. ButtonClicks dispatches on the clicked object's name and switches the minimap camera
 * between a paused full-map view and a small follow view.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayScript : MonoBehaviour {
	
	public GameObject TaskObj;

	public GameObject NewPrelevelTask;
	
	public static GamePlayScript mee;

    bool MissionsOpened = false;

    public Image[] MissionsObj_ui;

	public CamScript CamScriptObj;

	public GameObject  LegendMapObj, MinmapCam;

	public GameObject RefMiniMap1, RefMiniMap2;

    public GameObject DinoArrow;

    public HelpPopUp hlp;

    public static bool dragBegin = false;

    // Use this for initialization
    void Start ()
	{

		mee = this;
		
		if(PlayerPrefs.GetInt(MyGameprefs.GameMode) == 1){
			
			ArcadeMode();
			
		}else{
			
			MissionMode();
			
		}
		
		// Delayed by one second rather than run here. SetMissionData reads MenuScript.TaskTextt
		// and LevelMissionpage.mee, which must be ready by then.
		Invoke("SetMissionData", 1);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void ArcadeMode(){
		
		print("Game In Arcade Mode");
		
		// Arcade gets a fixed 600-second clock and starts play at once, with no pre-level task
		// screen.
		GameTimerHandler.myScript.mf_LevelCompleteTimer = 600f;
		
		PlayArea.mYScript.Is_GameStarted = true;
		
	}
	
	void MissionMode(){
		
		print("Game In Misson Mode");
     
		// The pre-level task only appears in the main game scene with GameTheme 1; any other
		// combination shows nothing here.
		if(Application.loadedLevelName == MenuScript.MainGameScene && PlayerPrefs.GetInt(MyGameprefs.GameTheme) == 1){

            NewPrelevelTask.SetActive(true);
			
			TaskObj.GetComponent<CityTaskScript>().TaskIn();
			
		}
		else
		{
           
			
		}

        
		
	}
	
	//** Mission BTN Ivent 
	
    public void Mission_btn(GameObject _refObj){

        if (!MissionsOpened){
			
            MissionsOpened = true;
			
			// Each call toggles the panel: the first slides it to local y 150, the next back to
			// 18, each over half a second.
			iTween.MoveTo(_refObj,iTween.Hash("y",150,"time",0.5f,"islocal",true));
			
        }else if(MissionsOpened){
			
            MissionsOpened = false;
			
			iTween.MoveTo(_refObj,iTween.Hash("y",18,"time",0.5f,"islocal",true));
			
        }
		
    }
	
	public void  SetMissionData()
	{
		for(int i = 0; i < 4; i++)
		{
			
			print ("-- Textt  "+ MenuScript.TaskTextt[i]);

            // The label is written even for empty slots, and those objects are then destroyed. The
            // remaining slots show the sprite at the same index, and all three arrays need four
            // entries.
            MissionsObj_ui[i].gameObject.transform.GetChild(0).GetComponent<Text>().text = MenuScript.TaskTextt[i];    
			
			if(MenuScript.TaskTextt[i] == string.Empty)
			{ 
				Destroy(MissionsObj_ui[i].gameObject);
			}
			else
			{
                MissionsObj_ui[i].GetComponent<Image>().sprite = LevelMissionpage.mee.MyLevelMissionSprite[i];
			}
		}
		
	}
	
	
	public void ButtonClicks(GameObject _obj){
		
		//-- Close Button Event

		if(_obj.name == "closeBtn"){
			
			_obj.transform.parent.gameObject.SetActive(false);
			
		}
		
		//-- Close Button of Help screen 
		
		if(_obj.name == "HelpcloseBtn"){
			
            NewPrelevelTask.SetActive(true);

			_obj.transform.parent.gameObject.SetActive(false);
			
		}
		
		//-- Pause Button Event
		
		if(_obj.name == "PauseBtn"){
			
			PlayArea.mYScript.PauseClick();
			
		}

        if (_obj.name == "closeBtnPause")
        {
			
			// Undoes miniMap_btn: restores time, zoom 50, the RefMiniMap2 culling mask and the
			// arrow scale, then parents the camera back under the follow target's parent.
			Time.timeScale = 1;
			
			_obj.transform.parent.gameObject.SetActive(false);
			
			MinmapCam.GetComponent<Camera>().orthographicSize = 50;
			
			MinmapCam.transform.GetChild(0).GetComponent<Camera>().orthographicSize = 50;
			
			MinmapCam.GetComponent<Camera>().cullingMask = RefMiniMap2.GetComponent<Camera>().cullingMask;
			
			DinoArrow.transform.localScale = Vector3.one;
			
			MinmapCam.transform.localPosition = new Vector3(0,800,0);
			
			MinmapCam.GetComponent<Camera>().transform.parent = MinmapCam.GetComponent<FollowDinoCam>().Target.transform.parent;
			
			// Set again after reparenting, because localPosition is relative to the new parent and
			// the earlier assignment was made under the old one.
			MinmapCam.GetComponent<Camera>().transform.localPosition = new Vector3(0,800,0);
			
			MinmapCam.GetComponent<Camera>().transform.localEulerAngles = new Vector3(90,0,0);
			
		}

        if (_obj.name == "retryLevel"){
			
			_obj.transform.parent.gameObject.SetActive(false);

			PlayArea.mYScript.RetryLevel();
			
		}

        if (_obj.name == "Home_btn"){
			
			_obj.transform.parent.gameObject.SetActive(false);

            PlayArea.mYScript.HomePage();
			
		}

		if (_obj.name == "Moregames_btn"){
			
			PlayArea.mYScript.MoreGamesShow();
			
		}


        ////-- Cam Button Event

        if (_obj.name == "cameraBtn"){
			
			CamScriptObj.BtnClick();
			
		}
		
		//-- mini map Button
        if (_obj.name == "miniMap_btn"){
			
			// Freezes gameplay and detaches the minimap camera to the scene root. It zooms out
			// sixfold (50 to 300), uses RefMiniMap1's layers and triples the arrow.
			Time.timeScale = 0;
			
			LegendMapObj.SetActive(true);
			
			MinmapCam.GetComponent<Camera>().orthographicSize = 300;

			MinmapCam.transform.GetChild(0).GetComponent<Camera>().orthographicSize = 300;
			
			MinmapCam.GetComponent<Camera>().cullingMask = RefMiniMap1.GetComponent<Camera>().cullingMask;
			
			DinoArrow.transform.localScale = Vector3.one * 3;
			
			MinmapCam.GetComponent<Camera>().transform.parent = null;
			
			MinmapCam.GetComponent<Camera>().transform.localEulerAngles = new Vector3(90,0,0);
			
		}
		
		if (_obj.name == "legendMap_btn"){
			
			Debug.Log("drag "+ Input.mousePosition);
			// A static flag, readable without an instance; it is raised by pressing the legend map
			// and cleared by StopDrag.
			dragBegin = true;
		}
		
	}

    public void StopDrag(){
        dragBegin = false;
    }

}
