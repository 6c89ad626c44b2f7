using UnityEngine;

/// <summary>
/// In-app purchases of the menu's store, through the billing service.
/// </summary>
public class Btm_IABManager : MonoBehaviour {

	public static Btm_IABManager mee;

	// The all-dinos flags: UnLckDino2 to UnLckDino10. Dino 0 is owned from the start.
	string[] DinoKeys = { MyGameprefs.UnLckDino2, MyGameprefs.UnLckDino3, MyGameprefs.UnLckDino4, MyGameprefs.UnLckDino5,
		MyGameprefs.UnLckDino6, MyGameprefs.UnLckDino7, MyGameprefs.UnLckDino8, MyGameprefs.UnLckDino9, MyGameprefs.UnLckDino10 };

	void Awake () {
		mee = this;
	}

	/// <summary>
	/// Buys the product of the store slot: [0] no ads, [1] all dinos, [2] all levels, [3] both dinos and levels.
	/// </summary>
	public void BUY (int slot) {
		BillingService.Purchase(GameConfigs2018.mee.inappIds_All[slot], (string productId, bool paid) => {
			if(!paid){
				print("Purchase of " + productId + " not paid: nothing granted");
				return;
			}
			if(slot == 0){
				PlayerPrefs.SetString(GameConfigs2018.NoAdsDone, "true");
			}
			if(slot == 1 || slot == 3){
				foreach(string key in DinoKeys){
					PlayerPrefs.SetString(key, "true");
				}
			}
			if(slot == 2 || slot == 3){
				// 20 is the count Store_Integer takes for all levels; a higher count is kept.
				if(PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1) < 20){
					PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 20);
				}
			}
			print("Purchase of " + productId + " paid: granted");
			// The store hides what is now owned.
			Store_Integer.mee.checkLocks();
			Store_Integer.mee.checkLocks2();
		});
	}
}
