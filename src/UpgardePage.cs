/*
 * Lets the player page through ten dinos, buy them with saved coins, and pick one as the selected
 * dino. On enable it refreshes the coin label, plays a staggered entrance, asks for a rotation ad,
 * and redraws the current dino. Each dino's ownership is stored as a "dino"+index pref string, and
 * coins are stored as a pref int. Those same prefs drive which buttons show.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgardePage : MonoBehaviour {
	
	public GameObject[] movefrom_obj;
	public GameObject[] fromLeft_obj;
	public GameObject[] scalefrom_obj;
	public GameObject[] fromRight_obj;
	public GameObject[] fromDown_obj;
	
	public Text DinoPrice_txt;
	public Text DinoName_txt;
	
	/// <summary>
	/// Dino_prices and DinoNames are indexed by DinoCount, so both need an entry for each index
	/// from 0 to 9.
	/// </summary>
	public int[] Dino_prices;
	public string[] DinoNames;
	
	public static UpgardePage mee;

	public Text CoinsTxt;

	/// <summary>
	/// Not reset in OnEnable, so reopening the page shows the last dino viewed.
	/// </summary>
	int DinoCount;
	
	public Button[] ClickButtons;
	
	float val = 500;
	
	void OnEnable(){

		CoinsTxt.text = "" + PlayerPrefs.GetInt(MyGameprefs.Coinns);

		mee = this;
		
		print("__OnEnable");

		// The same stagger pattern as the store page, but starting at 0.8 s.
		float tmpdelay = 0.8f;
		
		foreach(GameObject t_obj in movefrom_obj){
			if(t_obj!=null){
				iTween.MoveFrom(t_obj,iTween.Hash("y" , t_obj.transform.position.y+val , "time" , 0.5f , "delay" , tmpdelay));
			}
			tmpdelay+=0.1f;
		}
		
		foreach(GameObject t_obj in fromLeft_obj){
			if(t_obj!=null){
				iTween.MoveFrom(t_obj,iTween.Hash("x" , t_obj.transform.position.x-val , "time" , 0.5f , "delay" , tmpdelay));
			}
			tmpdelay+=0.1f;
		}
		
		foreach(GameObject t_obj in scalefrom_obj){
			iTween.ScaleFrom(t_obj,iTween.Hash("Scale" , Vector3.zero , "time" , 0.5f , "delay" , tmpdelay));
			tmpdelay+=0.1f;
		}
		
		tmpdelay = 1;
		
		foreach(GameObject t_obj in fromDown_obj){
			if(t_obj!=null){
				iTween.MoveFrom(t_obj,iTween.Hash("y" , t_obj.transform.position.y-val , "time" , 0.5f , "delay" , tmpdelay));
			}
			tmpdelay+=0.1f;
		}
		
		tmpdelay = 0.6f;
		
		foreach(GameObject t_obj in fromRight_obj){
			if(t_obj!=null){
				iTween.MoveFrom(t_obj,iTween.Hash("x" , t_obj.transform.position.x+1000 , "time" , 0.5f , "delay" , tmpdelay));
			}
			tmpdelay+=0.2f;
		}

		GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGameprefs.Current1Level)
		 , AdsPageType.upgradeOrLevelSelection ,false);
		CheckDinoStart();
	}
	
	public void CheckDinoStart(){
		// MenuScript.myScript must exist before this page is enabled.
		MenuScript.myScript.DinoSelection(DinoCount);
		DinoPrice_txt.text = "" + Dino_prices[DinoCount];
		DinoName_txt.text = "" + DinoNames[DinoCount];
		
		// Button 0 is disabled at the first dino and button 1 at the last, index 9. NextDino and
		// PrevDino don't clamp DinoCount themselves.
		if(DinoCount == 0){
			ClickButtons[0].interactable = false;
		}else{
			ClickButtons[0].interactable = true;
		}
		
		if(DinoCount == 9){
			ClickButtons[1].interactable = false;
		}else{
			ClickButtons[1].interactable = true;
		}

		Debug.Log(MyGameprefs.UnLckDino2 + " :: " + "dino"+DinoCount);
		// Only an exact "false" shows the buy state, with buttons 2 and 4 on and 3 off. Any other
		// value, or a missing key, shows the owned state.
		if(PlayerPrefs.GetString("dino"+DinoCount) == "false"){
			ClickButtons[2].gameObject.SetActive(true);
			ClickButtons[3].gameObject.SetActive(false);
			ClickButtons[4].gameObject.SetActive(true);
		}else{
			ClickButtons[2].gameObject.SetActive(false);
			ClickButtons[3].gameObject.SetActive(true);
			ClickButtons[4].gameObject.SetActive(false);
		}
	}
	
	public void checkBuy(){
		// Buying at exactly the price is allowed. For example, with 1200 coins and a price of 500,
		// the dino is marked "true" and the balance drops to 700.
		if(Dino_prices[DinoCount] <= PlayerPrefs.GetInt(MyGameprefs.Coinns)){
			PlayerPrefs.SetString("dino"+DinoCount , "true");
			ClickButtons[2].gameObject.SetActive(false);
			ClickButtons[3].gameObject.SetActive(true);
			ClickButtons[4].gameObject.SetActive(false);
			int TempCount = PlayerPrefs.GetInt(MyGameprefs.Coinns);
			TempCount -= Dino_prices[DinoCount];
			PlayerPrefs.SetInt(MyGameprefs.Coinns , (TempCount));
			// Every object named "coinns" in the scene gets the new balance, and each one must
			// carry a Text component.
			GameObject[] TempCoinsObj = FindObjectsOfType(typeof(GameObject)) as GameObject[];
			foreach(GameObject t_obj in TempCoinsObj){
				if(t_obj.name == "coinns"){
					t_obj.GetComponent<Text>().text = "" + TempCount;
				}
			}
		}else{
			// This page is pushed onto the menu's page history before the no-cash panel opens.
			MenuScript.myScript.lastPage_opened.Add(gameObject);
			MenuScript.myScript.Nocash_Ui.SetActive(true);
		}
	}
	
	public void NextDino(){
		DinoCount++;
		CheckDinoStart();
	}
	
	public void PrevDino(){
		DinoCount--;
		CheckDinoStart();
	}
	
	public void charSelect(){
		// Stores the index now on screen, whether or not that dino is owned.
		PlayerPrefs.SetInt(MyGameprefs.SelectedDino , DinoCount);
	}
	
	void Update(){
	}
}
