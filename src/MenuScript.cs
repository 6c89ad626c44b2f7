/*
 * Drives the main menu: it seeds default save data in PlayerPrefs, shows and hides the menu, level
 * selection, upgrade, store and settings pages, and starts a level by going through the Loading
 * scene. Named UI buttons all route to BUttonClick, which debounces clicks and dispatches on the
 * button's name. Each forward page change pushes the page being left onto lastPage_opened, and
 * Back_btn pops it to decide which page to reopen. Page swaps happen behind the Shuuter image: a
 * tween fills it from 0 to 1, and the In method of the next page empties it from 1 to 0 after a
 * 0.7 second delay.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MenuScript : MonoBehaviour {

	/// <summary>
	/// Set in Awake to the live instance so other scripts and TasksinLevel can reach this menu.
	/// </summary>
	public static MenuScript myScript;
	public GameObject MyGameCam;
	public GameObject MyGameCamPivot;

	/// <summary>
	/// Read once in Start: when true the menu opens straight on level selection. It is then reset
	/// to false, so later menu loads start on the main page.
	/// </summary>
	public static bool ComingForLevels = false;

  // For Playing Level or CharacterSelection
  public static string MainGameScene = "GamePlay";

	//BackButtons on Game page
	private bool Is_Btn_Home_Store = false;
	private bool Is_Btn_City_ST = false;
	private bool Is_Btn_Forest_ST = false;
	private bool Is_Btn_Home_ST = false;
	private bool Is_Btn_MG_ST = false;
	private bool Is_Btn_Arrow1_ST = false;
	private bool Is_Btn_Arrow2_ST = false;

	//WorldMap Level Btn Colliders
	public GameObject[] Btn_Levels;
	private bool Is_Btn_Home_SL = false;
	/// <summary>
	/// Twenty-one level buttons hit-tested by ButtonEventDown; the array needs at least 21 entries,
	/// and index j stands for level j+1.
	/// </summary>
	public GameObject[] Btn_LevelsC;
	private bool Is_Btn_Home_SLC = false;

	//DinoSelection and CharSelection
	public bool Is_Btn_Home_DS = false;
	public GameObject Pos_AtDS;
	public GameObject Pos_AtMenu;
	private bool Is_MoveToDs;
	private bool Is_MoveToMenu;

	//DinoSelection & CharSelection Dino Chars
	public GameObject[] Dinosaurs;
	public GameObject Sound_Button;

	public GUITexture _lockSymbol;
	// Animation for Menu Page
	public Image Shuuter;
	//===============================================================================================
	//Page Objests
	//===============================================================================================
	public GameObject Menu_Ui;
	public GameObject LevelSelection_Ui;
	public GameObject Upgrade_Ui;
	public GameObject Store_Ui;
	public GameObject Nocash_Ui;
	public GameObject Settings_Ui;
	/// <summary>
	/// History of pages left behind, used as a stack: forward navigation appends the page being
	/// hidden, Back_btn removes the last entry and reopens it, and DinoPlay clears it before
	/// leaving the scene.
	/// </summary>
	public List<GameObject> lastPage_opened = new List<GameObject>();
	//===============================================================================================
	//==============================================================================================
	public AudioSource MbtnSound;

	/// <summary>
	/// Hit-tests a screen position against the GUITexture level buttons. A button counts only when
	/// its level is unlocked, e.g. with UnLckLevelCount 3 only j 0, 1 and 2 (levels 1 to 3)
	/// respond. A hit stores the 1-based level and opens the dino selection page.
	/// </summary>
	void ButtonEventDown(Vector3 Pos)
	{
			for (int j = 0; j < 21; j++) 
			{
			if(Btn_LevelsC[j].GetComponent<GUITexture>().GetScreenRect().Contains(Pos) && UnLckLevelCount>j)
			{
				PlayerPrefs.SetInt (MyGameprefs.GameTheme, 1);
				Sound_Button.GetComponent<AudioSource>().Play();
				print ("This is level Button Down");
				PlayerPrefs.SetInt (MyGameprefs.Current1Level, j + 1);
				DinoSelIn();
				SelectLevelCOut();
			}
			}
		
		for (int i = 0; i < 10; i++) 
		{
			
			if(Btn_Levels[i].GetComponent<GUITexture>().GetScreenRect().Contains(Pos) && UnLckLevelCount2>i)
			{
				Sound_Button.GetComponent<AudioSource>().Play();
				print ("This is level Button Down");
				PlayerPrefs.SetInt (MyGameprefs.Current2Level, i + 1);
				
				DinoSelIn();
				SelectLevelOut();
			}
		}
		
	}


	/// <summary>
	/// Writes theme 1, then passes the scene to load through the static Loading_RS.levelName before
	/// switching to the Loading scene; with theme 1 that scene is MainGameScene.
	/// </summary>
	void CheckTheme()
	{
		Debug.Log ("Theme....... "+PlayerPrefs.GetInt (MyGameprefs.GameTheme));
		PlayerPrefs.SetInt (MyGameprefs.GameTheme, 1);
		if(PlayerPrefs.GetInt (MyGameprefs.GameTheme)==1)
		{
			Loading_RS.levelName = MainGameScene;
			Application.LoadLevel("Loading");
		}
		else
		{
			Loading_RS.levelName = "Forest_Final";
			Application.LoadLevel("Loading");
		}
	}




	// Use this for initialization

	void Awake () 
	{
		myScript = this;
		// Seeds defaults only for keys that are missing, so saved progress is kept; coins start at
		// 0 together with the first unlocked level count.
		if (!PlayerPrefs.HasKey (MyGameprefs.GameMode))
		{
			PlayerPrefs.SetInt (MyGameprefs.GameMode, 0);
		}
		
		if (!PlayerPrefs.HasKey (MyGameprefs.GameTheme))
		{
			PlayerPrefs.SetInt (MyGameprefs.GameTheme, 1);
		}
		
		if (!PlayerPrefs.HasKey (MyGameprefs.UnLckdLevels))
		{
			PlayerPrefs.SetInt (MyGameprefs.UnLckdLevels, 1);
			PlayerPrefs.SetInt (MyGameprefs.Coinns, 0);
		}
		
		Is_MoveToDs = false;
	}
	
	public void ButtonSound()
	{
		MbtnSound.Play();
	}

	void Start () 
	{
		// Dino unlock flags are stored as strings and compared by text in DinoSelection1. Flags 6
		// to 10 are seeded only when flag 5 is missing.
		if (!PlayerPrefs.HasKey (MyGameprefs.UnLckDino1))
		{
			PlayerPrefs.SetString (MyGameprefs.UnLckDino1, "false");
		}
		
		if (!PlayerPrefs.HasKey (MyGameprefs.UnLckDino2))
		{
			PlayerPrefs.SetString (MyGameprefs.UnLckDino2, "false");
		}
		
		if (!PlayerPrefs.HasKey (MyGameprefs.UnLckDino3))
		{
			PlayerPrefs.SetString (MyGameprefs.UnLckDino3, "false");			
		}
		
		if (!PlayerPrefs.HasKey (MyGameprefs.UnLckDino4))
		{
			PlayerPrefs.SetString (MyGameprefs.UnLckDino4, "false");						
		}
		
		if (!PlayerPrefs.HasKey (MyGameprefs.UnLckDino5))
		{
			PlayerPrefs.SetString (MyGameprefs.UnLckDino5, "false");
			PlayerPrefs.SetString (MyGameprefs.UnLckDino6, "false");
			PlayerPrefs.SetString (MyGameprefs.UnLckDino7, "false");
			PlayerPrefs.SetString (MyGameprefs.UnLckDino8, "false");
			PlayerPrefs.SetString (MyGameprefs.UnLckDino9, "false");
			PlayerPrefs.SetString (MyGameprefs.UnLckDino10, "false");
		}
		
		// Both level tracks start with level 1 unlocked.
		if (!PlayerPrefs.HasKey (MyGameprefs.UnLckLevels1))
		{
			PlayerPrefs.SetInt (MyGameprefs.UnLckLevels1, 1);
		}
		
		if (!PlayerPrefs.HasKey (MyGameprefs.UnLckLevels2))
		{
			PlayerPrefs.SetInt (MyGameprefs.UnLckLevels2, 1);
		}
		
		// Opens the shutter over the first page: its fill goes from 1 to 0 after a 0.7 second
		// delay.
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",.5f,"delay",.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		LevelCheck ();
    GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGameprefs.Current1Level), AdsPageType.menu, false);
		// Resets the static level-complete flag on DinoCollider each time the menu starts.
		DinoCollider.Is_LeveComplete = false;
		if (ComingForLevels){
			OpenLevelSelection();
		}
		ComingForLevels = false;
	}
    
	/// <summary>
	/// Caches the highest unlocked first-track level for ButtonEventDown and makes it the level
	/// that LevelSelectionPage shows.
	/// </summary>
	void LevelCheck()
	{
		UnLckLevelCount = PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1);
		LevelSelectionPage.CurrentLevel=UnLckLevelCount;
		print("------------->"+PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1));
	}

	/// <summary>
	/// Debounce gate for BUttonClick. It is false for 0.7 seconds after each accepted click and is
	/// set back by MakeButtonsWork.
	/// </summary>
	bool ClickWork = true;

	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();
	
	private int UnLckLevelCount2;
	private int UnLckLevelCount;
	
	public Texture LockedTexture;
	public Texture[] UnLockedTexture;
	public Texture LockedTexture_F;
	public Texture[] UnLockedTexture_F;

 
	
	
	int DinoCount;
 
 
	
	
	public Text[] Missions_level;
	/// <summary>
	/// Filled by TasksinLevel with the four mission strings of the chosen level, with empty ones
	/// kept as empty slots. TotalTasksInlevels counts the non-empty ones. Both are static, so they
	/// stay readable after this menu object is gone.
	/// </summary>
	public static string[] TaskTextt = new string[4];
	public static int TotalTasksInlevels=0 ;
	public Leveldata[] MissionsInLevel;
	
	/// <summary>
	/// Per-level inspector data: the level picture and its mission texts. TasksinLevel indexes it
	/// by level minus one.
	/// </summary>
	[System.Serializable]
	public class Leveldata
	{
	
		public Sprite lvlimage;
		public string[] MissionData;
	}
	
	public Text Levelreward_txt;
	public Image Level_imge;

	void MakeButtonsWork()
	{
		ClickWork = true;
	}
	public void OpenLevelSelection()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		
		Menu_Ui.gameObject.SetActive(false);
		lastPage_opened.Add (Menu_Ui);
		SelectLevelCIn ();
	}
	/// <summary>
	/// Entry point for all named menu buttons. The object's name selects the action, and because
	/// the names differ, at most one branch runs per click. A click within 0.7 seconds of an
	/// accepted one is dropped before the button sound plays.
	/// </summary>
	public void BUttonClick(GameObject _Obj)
	{
		if(ClickWork==false)
			return;
		ClickWork=false;
		Invoke("MakeButtonsWork",0.7f);
		ButtonSound();
		
		// Hides the button's parent page, pushes it onto the history and opens level selection
		// under the shutter.
		if(_Obj.name == "MenuPlay" || _Obj.name == "ls_selection")
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			
			_Obj.transform.parent.gameObject.SetActive(false);
			lastPage_opened.Add (_Obj.transform.parent.gameObject);
			SelectLevelCIn ();		
		}
		if(_Obj.name == "set_btn")
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			// Settings swaps within one call: the first tween closes the shutter over 0.5 seconds,
			// and the second reopens it after 0.7 seconds.
			iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",.5f,"delay",.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			
			_Obj.transform.parent.gameObject.SetActive(false);
			lastPage_opened.Add (_Obj.transform.parent.gameObject);
			Settings_Ui.SetActive (true);		
		}
		if(_Obj.name == "LevelPlay" || _Obj.name == "charaselect")
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			
			_Obj.transform.parent.gameObject.SetActive(false);		
			lastPage_opened.Add (_Obj.transform.parent.gameObject);
			
			// Clamps the chosen level to the highest unlocked one, e.g.
			// LevelSelectionPage.CurrentLevel 5 with 3 unlocked stores level 3. TasksinLevel then
			// fills the missions for that level.
			if(PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1)>= LevelSelectionPage.CurrentLevel)
			{
				PlayerPrefs.SetInt (MyGameprefs.Current1Level, LevelSelectionPage.CurrentLevel);
			}
			else
			{
				PlayerPrefs.SetInt (MyGameprefs.Current1Level, PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1));
			}
			TasksinLevel(PlayerPrefs.GetInt (MyGameprefs.Current1Level));
			
			print(PlayerPrefs.GetInt (MyGameprefs.Current1Level) +" This is level Button Down "+ LevelSelectionPage.CurrentLevel);
			DinoSelIn ();
		}
		if(_Obj.name == "Back_btn")
		{
			Debug.Log("last page "+lastPage_opened.Count);
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			
			_Obj.transform.parent.gameObject.SetActive(false);
			GameObject _pre = null;
			// The loop leaves _pre on the last entry, the page most recently left. The list must
			// not be empty here, because RemoveAt(-1) would throw.
			for (var i = 0; i < lastPage_opened.Count; i++) 
			{
				_pre = lastPage_opened[i];
			}
			Debug.Log("count "+lastPage_opened.Count +" :: "+_pre);
			lastPage_opened.RemoveAt(lastPage_opened.Count-1);
			if(_pre== Menu_Ui)
				MenuIn ();
			if(_pre== LevelSelection_Ui)
				SelectLevelCIn ();
			if(_pre== Upgrade_Ui)	
				DinoSelIn ();			
			if(_pre== Store_Ui)
				StoreIn ();
			Debug.Log("count "+lastPage_opened.Count+" < :: ");
		}
		
		if(_Obj.name == "Store_btn")
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			
			_Obj.transform.parent.gameObject.SetActive(false);
			// From the no-cash popup, the popup itself is not recorded. Instead, the page beneath
			// it, the last history entry, is hidden, so Back from the store returns to that page.
			// This path needs a non-empty history.
			if(_Obj.transform.parent.name != "NoCashPop")
			{
				lastPage_opened.Add (_Obj.transform.parent.gameObject);
			}else{
				Debug.Log(lastPage_opened.Count +" count ");
				lastPage_opened[lastPage_opened.Count-1].gameObject.SetActive(false);
			}
			StoreIn ();		
		}
		
		if(_Obj.name == "DinoPlay")
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			_Obj.transform.parent.gameObject.SetActive(false);
			UpgardePage.mee.charSelect();
			// The game is leaving for gameplay, so the page history is dropped.
			lastPage_opened.Clear();

			CheckTheme ();			
		}
		if(_Obj.name == "DinoBuy")
		{
			UpgardePage.mee.checkBuy();
		}
		if(_Obj.name == "CloseNoCash")
		{
			Nocash_Ui.SetActive (false);	
		}
		if(_Obj.name == "prevLevel")
		{
			LevelSelectionPage.mee.PrevLevel();		
		}
		if(_Obj.name == "NextLevel")
		{
			LevelSelectionPage.mee.NextLevel();		
		}
		
		
		if(_Obj.name == "PrevDino")
		{
			UpgardePage.mee.PrevDino();			
		}
		if(_Obj.name == "NextDino")
		{		
			UpgardePage.mee.NextDino();		
		}
	}
	

	/// <summary>
	/// Receives every iTween value step and uses it as the shutter's fill, where 1 is fully covered
	/// and 0 is open.
	/// </summary>
	void tweenOnUpdateCallBack(float newValue) {         
		
		Shuuter.fillAmount = newValue; 
	}
	void ButtonEventUp(Vector2 Pos)
	{
	}
 


	void MenuIn()
	{
		
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",.5f,"delay",.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		Menu_Ui.SetActive(true);
	}
 
 
	void SetIn()
	{
	}
 
 
 	void StoreIn()
	{
		
		Store_Ui.SetActive(true);
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",.5f,"delay",.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		
	}
	
	void StoreOut()
	{
	
	}
	
	void SelectModeIN()
	{
	
	}
	
	void SMBtnsAnimIn()
	{
		
	}
	
	void SelectModeOut()
	{
		
	}
	
	void SMBtnsAnimOut()
	{
	}
	
	
	void SelectThemeIN()
	{
	
	}
	
	void STBtnsAnimIn()
	{
	
	}
	
	void STBtnsAnimOut()
	{
	}
	
	void SelectThemeOUT()
	{
	
	} 
	
	void SelectLevelIn()
	{
		
	}
	
	void ActiveScroll()
	{
		LevelScroll.myScript.Is_LevelSel = true; 
	}
	
	void SelectLevelOut()
	{
	
	}
	
	void DeActiveScroll()
	{
		LevelScroll.myScript.Is_LevelSel = false;
	}
	
	
	
	void SelectLevelCIn()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",.5f,"delay",.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		
		LevelSelection_Ui.SetActive(true);
	}
	void ActiveScroll2()
	{

	}
	void SelectLevelCOut()
	{
	
	}
	
	void DeActiveScroll2()
	{
		LevelScroll2.myScript.Is_LevelSel2 = false;
	}
	
	void DinoSelIn()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",.5f,"delay",.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		Upgrade_Ui.SetActive(true);
		Is_MoveToDs = true;
		Is_MoveToMenu = false;
	}
	
	void DSBtnsAnimIn()
	{
		
		
	}
	
	void DinoSelOut()
	{
	
	}
	
	void DSBtnsAnimOut()
	{
	
	}
	
	/// <summary>
	/// Shows only the chosen dinosaur; Dinosaurs needs 10 entries, and count outside 0..9 hides
	/// all of them.
	/// </summary>
	public void DinoSelection(int count)
	{
		
		DinoCount = count;
		for (int i = 0; i <= 9; i++) 
		{
			if(i == DinoCount)
			{
				Dinosaurs[DinoCount].gameObject.SetActive(true);
			}
			else
			{
				Dinosaurs[i].gameObject.SetActive(false);
			}
		}
	}
 
	

	/// <summary>
	/// Repeats DinoSelection for the stored DinoCount, then sets the lock icon from that dino's
	/// save flag. Index 0 is always shown unlocked, indexes 1 to 4 read UnLckDino2 to UnLckDino5,
	/// and higher indexes leave the icon as it was.
	/// </summary>
	void DinoSelection1()
	{
		
		for (int i = 0; i <= 9; i++) 
		{
			if(i == DinoCount)
			{
				Dinosaurs[DinoCount].gameObject.SetActive(true);
			}
			else
			{
				Dinosaurs[i].gameObject.SetActive(false);
			}
		}
		
		if(DinoCount == 0)
		{
			_lockSymbol.GetComponent<GUITexture>().enabled = false;
		}
		if(DinoCount == 1)
		{
			// A dino counts as locked only when its flag is exactly "false"; any other stored text
			// counts as unlocked.
			if(PlayerPrefs.GetString(MyGameprefs.UnLckDino2) == "false")
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = true;
			}
			else
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = false;
			}
		}
		
		if(DinoCount == 2)
		{
			if(PlayerPrefs.GetString(MyGameprefs.UnLckDino3) == "false")
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = true;
			}
			else
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = false;
			}
		}
		
		if(DinoCount == 3)
		{
			if(PlayerPrefs.GetString(MyGameprefs.UnLckDino4) == "false")
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = true;
			}
			else
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = false;
			}
		}
		
		if(DinoCount == 4)
		{
			if(PlayerPrefs.GetString(MyGameprefs.UnLckDino5) == "false")
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = true;
			}
			else
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = false;
			}
		}
		
	}
	









	/// <summary>
	/// level is 1-based; MissionsInLevel[level-1] must exist and have at least 4
	/// MissionData strings.
	/// </summary>
	void TasksinLevel(int level)
	{
		print("aaa");
		// Reset first because the count is accumulated over the four slots.
		TotalTasksInlevels = 0;
		
		for (int i = 0; i < 4; i++) 
		{
			Missions_level[i].text = myScript.MissionsInLevel[level-1].MissionData[i];
			// An empty mission string leaves an empty slot and is not counted.
			if(Missions_level[i].text==string.Empty)
			{
			TaskTextt[i]=string.Empty;
			}
			else{
			TaskTextt[i]=Missions_level[i].text;
			TotalTasksInlevels++;
			}
		}
		// The reward shown is level times 300, e.g. level 4 gives 1200. PlayArea adds the same
		// amount to the coins on completion.
		Levelreward_txt.text = "Level Reward <color=#FF0000FF> "+(level*300) +"</color> coins";
		
	}
}
