/*
 * Update drains mf_LevelCompleteTimer by frame time once PlayArea.mYScript reports the game
 * started. It then decides the outcome from DinoCollider.Is_LeveComplete, the remaining time and
 * the CityTaskScript target counts, and redraws the mm : ss label every frame. The static myScript
 * is set in Awake, which lets GamePlayScript raise the arcade clock to 600 s. watchVideoContinue
 * reopens a failed level with 60 more seconds by clearing both end flags.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the level down and starts win, time-up or fail screens exactly once, guarded by Is_EndHandled.
/// </summary>
public class GameTimerHandler : MonoBehaviour {
	
	public static GameTimerHandler myScript;
	
	[SerializeField]
	public float mf_LevelCompleteTimer = 180;
	
	private float _fColorChangeTime = 1.0f, _fColorChangeTimeCu = 1.0f;
	
	private float waitTimer;

	private bool isColorChange;

	private int colorVal = 0;

	[SerializeField]
	private Color BaseColor;

	[SerializeField]
	private Color AlertColor;
	
	private int min, sec;
	
	public GameObject Obj,Dinos;
	
	public bool Is_LevelFail;
	
	private bool Is_EndHandled, Is_TargetsDone;
	
	public float gameMode;

    public Text TimerTxt;
	
	void Awake(){

		myScript = this;
		
	}
	
	// Use this for initialization
	void Start () {
		
		// min and sec are still 0 here, so the label reads 00 : 00 until the first Update.
		TimerTxt.text = min.ToString("00") +" : "+sec.ToString("00");
		
		gameMode = PlayerPrefs.GetInt(MyGameprefs.GameMode);
		
	}

	public void watchVideoContinue(){
		
		PlayArea.mYScript.PopUpLevelFail.transform.parent.gameObject.SetActive(false);
		
		mf_LevelCompleteTimer = 60f;

        Is_LevelFail = false;

        Is_EndHandled = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Once Is_TargetsDone is set, the clock stops for the rest of the level.
		if (mf_LevelCompleteTimer > 0f && PlayArea.mYScript.Is_GameStarted && !Is_TargetsDone) {

            mf_LevelCompleteTimer -= Time.deltaTime;
			
        }
		
		if(PlayArea.mYScript.Is_GameStarted){

            // Reached when the level is complete or time has run out, and no failure is already
            // recorded.
            if((DinoCollider.Is_LeveComplete || mf_LevelCompleteTimer <= 0) && !Is_LevelFail){

                    if(DinoCollider.Is_LeveComplete && !Is_EndHandled){
						
						Debug.Log("check complete...  "+DinoCollider.Is_LeveComplete +" ::: "+mf_LevelCompleteTimer +" :: "+Is_EndHandled);

                        Obj.GetComponent<PlayArea>().LevelCompleteIn();
						
								PlayerPrefs.SetInt(MyGameprefs.TotalScore,PlayerPrefs.GetInt(MyGameprefs.LevelScore)+PlayerPrefs.GetInt(MyGameprefs.TotalScore));
								
						Is_EndHandled = true;
					
					}else if(!DinoCollider.Is_LeveComplete && !Is_EndHandled){
						
						// Arcade time-outs bank LevelScore into TotalScore and show the time-up
						// screen. In other modes, running out of time is a plain failure with no
						// score added.
						if(PlayerPrefs.GetInt(MyGameprefs.GameMode) == 1){
							
						PlayerPrefs.SetInt(MyGameprefs.TotalScore,PlayerPrefs.GetInt(MyGameprefs.LevelScore)+PlayerPrefs.GetInt(MyGameprefs.TotalScore));

						print("failA");
						Obj.GetComponent<PlayArea>().TimesUpIn();
						
						Is_LevelFail = true;
						
						Is_EndHandled = true;
							
						}else{
							
                        print("fail");
						Obj.GetComponent<PlayArea>().LevelFailIn();
						
						Is_LevelFail = true;
						
						Is_EndHandled = true;
						
						}
						
					}
				
			}else if(CityTaskScript.myScript.TargetCountDone == CityTaskScript.myScript.TargetCount && !Is_LevelFail && gameMode != 1){

                Is_TargetsDone = true;
				
				if(DinoCollider.Is_LeveComplete && !Is_EndHandled){
					
					Obj.GetComponent<PlayArea>().LevelCompleteIn();
					
					PlayerPrefs.SetInt(MyGameprefs.TotalScore,PlayerPrefs.GetInt(MyGameprefs.LevelScore)+PlayerPrefs.GetInt(MyGameprefs.TotalScore));
					
					Is_EndHandled = true;
					
				}
				
			}
			
		}
		
		// Rounds up: 125.3 s left gives 126, shown as 02 : 06. A slightly negative timer rounds to
		// 0 and shows 00 : 00.
		min = Mathf.CeilToInt(mf_LevelCompleteTimer)/60;
		sec = Mathf.CeilToInt(mf_LevelCompleteTimer) % 60;

        // Only the last five seconds of the final minute are tinted red through a rich-text color
        // tag.
        if(min <= 0 && sec<= 5){
            TimerTxt.text = "<color=#FF0000FF>" + min.ToString("00") + " : " + sec.ToString("00") + "</color>";
        }else{
		TimerTxt.text = min.ToString("00") +" : "+sec.ToString("00");

        }
	
	}
	
}
