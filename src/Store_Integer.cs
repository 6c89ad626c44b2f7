/*
 * Fills the store's price labels from cached per-product strings and hides store slots and unlock
 * buttons once their content is owned. Ownership comes from prefs: a no-ads flag, a level-unlock
 * count of at least 20, and "true" flags for dinos 2 to 10. The instance registers itself in a
 * static field in Start so other pages can trigger the same lock check again. Purchases pass the
 * slot number straight to the purchase manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class Store_Integer : MonoBehaviour {

	/// <summary>
	/// When false, Start skips prices and checkLocks and only runs checkLocks2.
	/// </summary>
	public bool needPrices;
	public Text[] price_txt;

	public GameObject UnlockLevelsBtn;
	public GameObject UnlockDinoBtn;

	/// <summary>
	/// Assigned in Start, not Awake, so callers that run before this Start find it unset.
	/// </summary>
	public static Store_Integer mee;

	void Start () {

		mee = this;

		if(needPrices){
			checkLocks();
			GetPrices();
		}
		checkLocks2();
	}

	void GetPrices(){
		for(int i = 0;i<price_txt.Length;i++){
			// Label i uses product id i, so price_txt must not be longer than inappIds_All. A
			// price not yet cached shows "buy".
			price_txt[i].text = PlayerPrefs.GetString(GameConfigs2018.mee.inappIds_All[i],"buy");
		}
	}

	void Update () {
	}

	void MovementControl(Vector2 position){
	}

	/// <summary>
	/// Hides the separate unlock buttons, not the store slots. The level button goes once 20 or
	/// more levels are unlocked, and the dino button goes only when all nine dino flags equal
	/// exactly "true".
	/// </summary>
	public void checkLocks2(){
		if(PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1)>=20){
			UnlockLevelsBtn.SetActive(false);
		}
		if(PlayerPrefs.GetString(MyGameprefs.UnLckDino2) == "true" && 
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino3) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino4) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino5) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino6) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino7) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino8) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino9) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino10) == "true"){
			UnlockDinoBtn.SetActive(false);
		}
	}

	/// <summary>
	/// price_txt needs at least four entries. Each hide turns off the label's parent, which is the
	/// whole slot and not just the text.
	/// </summary>
	public void checkLocks(){
		Debug.Log("unlockedddd     " + PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
		if(PlayerPrefs.GetString(GameConfigs2018.NoAdsDone)=="true"){
			price_txt[0].transform.parent.gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1)>=20){
			price_txt[2].transform.parent.gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetString(MyGameprefs.UnLckDino2) == "true" && 
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino3) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino4) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino5) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino6) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino7) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino8) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino9) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino10) == "true"){
			price_txt[1].transform.parent.gameObject.SetActive(false);
		}
		// When both the level and dino unlocks are owned, slot 3 is hidden as well. Slot 3 has no
		// condition of its own, so it stays visible while only one of the two is owned.
		if(PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1)>=20 && PlayerPrefs.GetString(MyGameprefs.UnLckDino2) == "true" && 
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino3) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino4) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino5) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino6) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino7) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino8) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino9) == "true" &&
		   PlayerPrefs.GetString(MyGameprefs.UnLckDino10) == "true"){
			price_txt[1].transform.parent.gameObject.SetActive(false);
			price_txt[2].transform.parent.gameObject.SetActive(false);
			price_txt[3].transform.parent.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The store slot is passed straight through to the purchase manager.
	/// </summary>
	public void BuyInapp(int _slot){
		Btm_IABManager.mee.BUY(_slot);
	}
}
