/*
 * Runs the in-game pause, level-complete and level-fail flows and pays out level rewards. The live
 * instance is published in mYScript on Awake. Completion plays a sound and idles the dino
 * controller that matches the loaded scene; two seconds later, LevelUpPopup shows the complete
 * page, advances the unlock count and adds the coin reward. Failure first shows a popup, and
 * LevelFailPopUp, called directly or one second after CloseTimePop, swaps it for the fail page.
 * Retry and Home restore normal time and go through the Loading scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayArea : MonoBehaviour 
{
	public static PlayArea mYScript;

	public GUIText Text_Time;
	public Text Text_Score;
	public Text Text_TargetCount;
	public GUIText Text_TargetDone;
	public GUITexture Missions_btn;

	public bool Is_Btn_Retry_Lc = true;
	public bool Is_Btn_Home_Lc = true;
	private bool Is_Btn_Retry_LF = false;
	private bool Is_Btn_Home_LF = false;
	private bool Is_Btn_Mg_LF = false;

	public GameObject MissionsTask;
	public bool Is_GameStarted = false;

	public GameObject Sound_TimeUp;
	public GameObject Sound_LevelComp;
	public GameObject Sound_LevelComp2;
	public GameObject Sound_LevelFail;
	public GameObject Sound_LevelFail2;

	/// <summary>
	/// GameMode read from PlayerPrefs; mode 1 runs without a target count, so the target texts are
	/// blanked.
	/// </summary>
	float gameMode;
	void Awake()
	{
		mYScript = this;
	}

	// Use this for initialization
	void Start () 
	{
    gameMode = PlayerPrefs.GetInt(MyGameprefs.GameMode);
    if (gameMode == 1)
    {
      Text_TargetCount.text = string.Empty;
      Text_TargetDone.text = string.Empty;
    }
    GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGameprefs.Current1Level), AdsPageType.ingame, false);
	}
	
	void UpdateB () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			ButtonEventDown(Input.mousePosition);
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			ButtonEventUp(Input.mousePosition);
		}
    if (gameMode != 1)
    {
      Text_TargetCount.text = "Target   " +CityTaskScript.myScript.TargetCountDone + " / "+ CityTaskScript.myScript.TargetCount;
    }
    else{
      Text_TargetCount.text = string.Empty;
    }
      
	}

	public GameObject PopUpLevelFail;
	public GameObject LevelCompletePage;
	public GameObject LevelFailPage;
	public GameObject PausePage;

	/// <summary>
	/// The pause page appears first, and the game freezes one second later through TimeOff.
	/// </summary>
	public void PauseClick()
	{
		PauseIn();
		Invoke ("TimeOff", 1);
	}

	public void RetryLevel()
	{
		// Time.timeScale carries across scene loads, so it is set back to 1 before leaving a
		// possibly paused game.
		Time.timeScale =1;

		// Reloads the current scene by handing its name to the Loading scene.
		Loading_RS.levelName = Application.loadedLevelName;
		Application.LoadLevel("Loading");
	}

	public void HomePage()
	{
		Time.timeScale =1;
		Loading_RS.levelName = "Menu";
		Application.LoadLevel("Loading");

	}

	public void MoreGamesShow()
	{
	}

	void ButtonEventDown(Vector3 Pos)
	{
		if (HelpPopUp._helpIsDisplayed)
			return;
	}
	public void removeMissionOut()
	{
		Is_GameStarted = true;
		if(Application.loadedLevelName == MenuScript.MainGameScene)
		{
			MissionsTask.GetComponent<CityTaskScript> ().TaskOut ();
		}
		
	}

	void ButtonEventUp(Vector3 Pos)
	{
		if (HelpPopUp._helpIsDisplayed)
			return;
		Is_Btn_Retry_LF = false;
		Is_Btn_Home_LF = false;
		Is_Btn_Retry_Lc = false;
		Is_Btn_Home_Lc = false;

	}


	void PauseIn()
	{
		PausePage.SetActive(true);
	}

	void PauseOut()
	{
		Time.timeScale =1;
		PausePage.SetActive(false);
	}
	
	void TimeOff()
	{
		Time.timeScale =0;
	}


	public void LevelCompleteIn()
	{
		
		print ("complte? "+DinoCollider.myScript.ScoreInGame);
		Sound_LevelComp.GetComponent<AudioSource>().Play ();
		
		// The gameplay scene uses DinoController; any other scene uses DinoCtrl_F.
		if(Application.loadedLevelName == MenuScript.MainGameScene)
		{
			DinoController.myScript.MakeIdle();
		}
		else
		{
			DinoCtrl_F.myScript.MakeIdle();
		}
		
		Invoke ("LevelUpPopup", 2);
	}
	
	public void LevelUpPopup()
	{
		Sound_LevelComp2.GetComponent<AudioSource>().Play ();
		DinoCollider.Is_LeveComplete = false;
		LevelCompletePage.SetActive (true);
		CheckUnLocks();
		// The level reward the menu promises: level x 300 coins.
		PlayerPrefs.SetInt(MyGameprefs.Coinns, PlayerPrefs.GetInt(MyGameprefs.Coinns) + PlayerPrefs.GetInt(MyGameprefs.Current1Level) * 300);
    Invoke("levelCompleteAdd", 0.5f);
	}
    void levelCompleteAdd()
  {
    GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGameprefs.Current1Level) - 1, AdsPageType.lc, false);
  }

  void levelFailAdd()
  {
    GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGameprefs.Current1Level), AdsPageType.lf, false);
  }

	void LCBtnsAnimIn()
	{
		
	}
	
	
	public void LevelFailIn()
	{
		Sound_LevelFail.GetComponent<AudioSource>().Play ();
		if(Application.loadedLevelName == MenuScript.MainGameScene)
		{
			DinoController.myScript.MakeIdle();
		}
		else
		{
			DinoCtrl_F.myScript.MakeIdle();
		}
		PopUpLevelFail.transform.parent.gameObject.SetActive (true);
    GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGameprefs.Current1Level), AdsPageType.prelf, false);
	}
	/// <summary>
	/// Hides the popup's parent and shows the fail page, then shows an ad half a second later.
	/// </summary>
	public void LevelFailPopUp()
	{
		Sound_LevelFail2.GetComponent<AudioSource>().Play ();
		PopUpLevelFail.transform.parent.gameObject.SetActive (false);
		LevelFailPage.SetActive (true);
    Invoke("levelFailAdd", 0.5f);


	}
	void LFBtnsAnimOut()
	{
		
	}
	
	public void TimesUpIn()
	{

		Sound_TimeUp.GetComponent<AudioSource>().Play ();
		
	}

	public void CloseTimePop()
	{
		Invoke ("LevelFailPopUp", 1f);
	}
	
	/// <summary>
	/// Advances the unlock count only when the played level is the highest unlocked one. For
	/// example, with UnLckLevels1 at 3 and level 3 finished, it becomes Current1Level plus one,
	/// which is 4 when Current1Level is also 3; replaying level 2 leaves it at 3. The main scene
	/// uses the first track, and any other scene uses the second.
	/// </summary>
	void CheckUnLocks()
	{
		if(Application.loadedLevelName == MenuScript.MainGameScene)
		{	
			Debug.Log(CityTaskScript.myScript.CurrentLevel +" level data ------------------ "+PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1));
			if(CityTaskScript.myScript.CurrentLevel== PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1))
			{
				PlayerPrefs.SetInt (MyGameprefs.UnLckLevels1, PlayerPrefs.GetInt (MyGameprefs.Current1Level)+1);
				print(" "+CityTaskScript.myScript.CurrentLevel );
			}
		}
		else
		{
			if (ForestTaskScript.myScript.CurrentLevel == PlayerPrefs.GetInt (MyGameprefs.UnLckLevels2))
			{
				PlayerPrefs.SetInt (MyGameprefs.UnLckLevels2, PlayerPrefs.GetInt (MyGameprefs.Current2Level)+1);
				print(" "+ForestTaskScript.myScript.CurrentLevel );
			}
		}
	}
}
