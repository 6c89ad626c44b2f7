using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Ads and in-app product ids, in the menu and game-play scenes.
/// </summary>
public class GameConfigs2018 : MonoBehaviour {

	public static GameConfigs2018 mee;

	/// <summary>
	/// PlayerPrefs key that holds "true" once no-ads is bought.
	/// </summary>
	public const string NoAdsDone = "NoAdsDone";

	/// <summary>
	/// Coin bonus from a watched video; Loading_RS clears it before every scene switch.
	/// </summary>
	public static int video2xCoinsToAdd;

	// In Store_Integer's slot order: [0] no ads, [1] all dinos, [2] all levels, [3] both.
	public string[] inappIds_All = { "store.noads", "store.alldinos", "store.alllevels", "store.alldinosandlevels" };

	void Awake () {
		mee = this;
	}

	/// <summary>
	/// Asks for an ad for the page, or none once no-ads is owned. Every caller passes video false,
	/// so the page's placement is shown.
	/// </summary>
	public void showRotationAds (int level, AdsPageType page, bool video) {
		if(PlayerPrefs.GetString(NoAdsDone) == "true"){
			print("No ad on " + page + ": no-ads is owned");
			return;
		}
		print("Ad for page " + page + " at level " + level);
		Advertisement.Show(page.ToString());
	}
}
