using UnityEngine;

/// <summary>
/// The page an ad is asked for: menu, game start, level complete, level fail, the popup before the
/// fail page, and the dino or level selection page.
/// </summary>
public enum AdsPageType {
	menu,
	ingame,
	lc,
	lf,
	prelf,
	upgradeOrLevelSelection
}
