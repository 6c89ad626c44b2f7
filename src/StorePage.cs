/*
 * Plays a staggered entrance animation each time the store page is enabled and refreshes the coin
 * label from saved prefs. It then asks the shared Store_Integer instance to hide store slots that
 * are already bought, so that instance must have run its Start first.
 */
using UnityEngine;
using UnityEngine.UI;

public class StorePage : MonoBehaviour {

	public GameObject[] movefrom_obj;
	public GameObject[] fromLeft_obj;
	public GameObject[] scalefrom_obj;
	public GameObject[] fromRight_obj;
	public GameObject[] fromDown_obj;


	public Text CoinsTxt;

	float val = 500;

	void OnEnable(){
		print("__OnEnable");
		CoinsTxt.text = "" + PlayerPrefs.GetInt(MyGameprefs.Coinns);

		// Delays build up across the first three groups in order. With two items in each, they run
		// 0.5, 0.6, then 0.7, 0.8, then 0.9, 1.0.
		float tmpdelay = 0.5f;

		foreach(GameObject t_obj in movefrom_obj){
			if(t_obj!=null){
				// MoveFrom puts the object val units away and tweens it back to where it sits now.
				// Its layout position is the end point.
				iTween.MoveFrom(t_obj,iTween.Hash("y" , t_obj.transform.position.y+val , "time" , 0.5f , "delay" , tmpdelay));
			}
			// The delay grows even for a null entry, so an empty slot still leaves a gap in the
			// timing.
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

		// The bottom group restarts at 1 s and the right group at 0.6 s with 0.2 s steps. These
		// two groups overlap in time with the first three groups.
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
		Store_Integer.mee.checkLocks();
	}

	void Update(){
	}
}
