/*
 * Drives the Menu scene through the Play base class. Launch saves preferences from key/value
 * tuples and starts the game, and Do runs clicks, waits, presses and drags. The tests then check
 * which pages show, the Shutter image's fill, static menu state, saved preferences and the
 * Advertisement and BillingService fields. Most tests first wait 1.3 seconds so the opening
 * shutter has finished before the first click. Between clicks they wait about a second, because a
 * click within 0.7 seconds of the previous one is ignored.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 1 to 4: launch, pages, level browsing, level choice.</summary>
public class MenuPageTests : Play
{
	/// <summary>
	/// Reads the shutter's fill; it is 0 once the shutter has fully opened.
	/// </summary>
	static float Fill() { return Find("Shutter").GetComponent<Image>().fillAmount; }

	[Fact]
	public void FirstLaunch_SeedsDefaults_OpensShutter_AsksForMenuAd()
	{
		Launch();
		// A first launch seeds the game mode, theme, unlocked levels and coins. UnLckDino1 and
		// every dino key from 1 to 9 hold the string false.
		Assert.Equal(0, Pref(MyGameprefs.GameMode));
		Assert.True(PlayerPrefs.HasKey(MyGameprefs.GameMode) && PlayerPrefs.HasKey(MyGameprefs.Coinns));
		Assert.Equal(1, Pref(MyGameprefs.GameTheme));
		Assert.Equal(1, Pref(MyGameprefs.UnLckLevels1));
		Assert.Equal(0, Pref(MyGameprefs.Coinns));
		foreach (string key in new[] { MyGameprefs.UnLckDino1 }.Concat(Enumerable.Range(1, 9).Select(i => "dino" + i)))
			Assert.Equal("false", PlayerPrefs.GetString(key));
		Assert.Equal(1, LevelSelectionPage.CurrentLevel);
		// Exactly one ad, the menu placement, is asked for. The shutter is partly open at 0.95
		// seconds and fully open by 1.25.
		Assert.Equal("menu", Advertisement.LastShown);
		Assert.Equal(1, Advertisement.ShownCount);
		Do("wait 0.95");
		Assert.InRange(Fill(), 0.05f, 0.95f);
		Do("wait 0.3");
		Assert.Equal(0f, Fill());
	}

	[Fact]
	public void LaterLaunch_KeepsSavedProgress()
	{
		Launch((MyGameprefs.UnLckdLevels, 1), (MyGameprefs.UnLckLevels1, 2), (MyGameprefs.Coinns, 450), ("dino1", "true"), (MyGameprefs.GameMode, 1));
		// Saved values are kept rather than reseeded, and the current level follows the saved
		// unlock count of 2.
		Assert.Equal(2, Pref(MyGameprefs.UnLckLevels1));
		Assert.Equal(450, Pref(MyGameprefs.Coinns));
		Assert.Equal(1, Pref(MyGameprefs.GameMode));
		Assert.Equal("true", PlayerPrefs.GetString("dino1"));
		Assert.Equal("false", PlayerPrefs.GetString("dino2"));
		Assert.Equal(2, LevelSelectionPage.CurrentLevel);
	}

	[Fact]
	public void Buttons_OpenTheirPages_BackReturnsToMenu()
	{
		Launch();
		// After each page change, 1.3 seconds leave the shutter open again.
		Do("wait 1.3", "click set_btn", "wait 1.3");
		Assert.True(Shown("Settings_Ui"));
		Assert.False(Shown("Menu_Ui"));
		Assert.Equal(0f, Fill());
		Do("click Back_btn", "wait 1.3");
		Assert.True(Shown("Menu_Ui"));
		Assert.False(Shown("Settings_Ui"));
		Do("click Store_btn", "wait 1");
		Assert.True(Shown("Store_Ui"));
		Assert.False(Shown("Menu_Ui"));
		Do("click Back_btn", "wait 1", "click MenuPlay", "wait 1.3");
		Assert.True(Shown("LevelSelection_Ui"));
		Assert.False(Shown("Menu_Ui") || Shown("Store_Ui"));
		Assert.Equal(0f, Fill());
	}

	[Fact]
	public void BackStack_ReturnsPageByPage_ThroughNoCashStore()
	{
		Launch();
		MenuScript menu = MenuScript.myScript;
		// Menu, level selection and the dino page are each pushed as they open. DinoBuy on the
		// unowned Raptor with no coins opens NoCashPop, and its Store button replaces the popup
		// with the store.
		Do("wait 1.3", "click MenuPlay", "wait 1", "click LevelPlay", "wait 1", "click NextDino", "wait 1", "click DinoBuy", "wait 1");
		Assert.True(Shown("NoCashPop"));
		Do("click Store_btn", "wait 1");
		Assert.True(Shown("Store_Ui"));
		Assert.False(Shown("NoCashPop") || Shown("Upgrade_Ui"));
		// Back pops one page at a time, and the popup is not among them. Assert.Single, with Shown
		// as its predicate, checks that exactly one of the four pages shows each time.
		foreach (string page in new[] { "Upgrade_Ui", "LevelSelection_Ui", "Menu_Ui" })
		{
			Do("click Back_btn", "wait 1");
			Assert.True(Shown(page));
			Assert.Single(new[] { "Menu_Ui", "LevelSelection_Ui", "Upgrade_Ui", "Store_Ui" }, Shown);
		}
		Assert.Empty(menu.lastPage_opened);
	}

	[Fact]
	public void ClickWithin07sOfTheLast_IsIgnored()
	{
		Launch();
		// LevelPlay 0.6 seconds after MenuPlay is dropped; 0.8 seconds after, it goes through.
		Do("wait 1.3", "click MenuPlay", "wait 0.6", "click LevelPlay");
		Assert.True(Shown("LevelSelection_Ui"));
		Assert.False(Shown("Upgrade_Ui"));
		Do("wait 0.2", "click LevelPlay");
		Assert.True(Shown("Upgrade_Ui"));
	}

	[Fact]
	public void LevelBrowsing_StartsAtTheUnlockedLevel_StepsBothWays()
	{
		Launch((MyGameprefs.UnLckLevels1, 2));
		Do("wait 1.3", "click MenuPlay", "wait 1");
		// With two levels unlocked, the browser opens on level two's image.
		Assert.Equal("level2", Find("LevelImage").GetComponent<Image>().sprite.name);
		Do("click NextLevel", "wait 1");
		Assert.Equal("level3", Find("LevelImage").GetComponent<Image>().sprite.name);
		Do("click prevLevel", "wait 1", "click prevLevel", "wait 1");
		Assert.Equal("level1", Find("LevelImage").GetComponent<Image>().sprite.name);
		Assert.Equal(1, LevelSelectionPage.CurrentLevel);
	}

	[Fact]
	public void LevelBrowsing_StaysWithinTheLevelsTheMenuHolds()
	{
		// Past the last level won: 4 unlocked of the 3 the menu holds.
		Launch((MyGameprefs.UnLckLevels1, 4));
		Do("wait 1.3", "click MenuPlay", "wait 1");
		// CurrentLevel is clamped to 3 on opening, and NextLevel cannot pass it. Three prevLevel
		// clicks stop at 1, and no error is logged on the way.
		Assert.Equal(3, LevelSelectionPage.CurrentLevel);
		Do("click NextLevel", "wait 1");
		Assert.Equal(3, LevelSelectionPage.CurrentLevel);
		Assert.Equal("level3", Find("LevelImage").GetComponent<Image>().sprite.name);
		Do("click prevLevel", "wait 1", "click prevLevel", "wait 1", "click prevLevel", "wait 1");
		Assert.Equal(1, LevelSelectionPage.CurrentLevel);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void LevelChoice_SavesLevel_ShowsMissionsAndReward_OpensDinoPage()
	{
		Launch((MyGameprefs.UnLckLevels1, 2));
		Do("wait 1.3", "click MenuPlay", "wait 1", "click LevelPlay", "wait 1.3");
		// LevelPlay saves the chosen level as Current1Level and fills the dino page's four mission
		// texts and its 600 reward from level two.
		Assert.Equal(2, Pref(MyGameprefs.Current1Level));
		Assert.True(Shown("Upgrade_Ui"));
		Assert.False(Shown("LevelSelection_Ui"));
		Assert.Equal(new[] { "Squash 2 People", "Knock down 2 Street lights", "Break 1 Hydrant", "Do 120 damage" }, Enumerable.Range(1, 4).Select(i => Txt("Mission" + i)));
		Assert.Contains(" 600<", Txt("Levelreward_txt"));
		Assert.Equal(4, MenuScript.TotalTasksInlevels);
	}

	[Fact]
	public void LevelChoice_PastTheUnlockedCount_IsClampedToIt()
	{
		Launch();
		Do("wait 1.3", "click MenuPlay", "wait 1", "click NextLevel", "wait 1", "click NextLevel", "wait 1", "click LevelPlay", "wait 1");
		// With one level unlocked, browsing to level three and choosing it still saves level 1.
		Assert.Equal(1, Pref(MyGameprefs.Current1Level));
		Assert.Equal("Smash 2 Trees", Txt("Mission1"));
		Assert.Equal("", Txt("Mission4"));
		// Level one has three tasks, so the fourth mission text and TaskTextt[3] are empty, and
		// its reward is 300.
		Assert.Equal("", MenuScript.TaskTextt[3]);
		Assert.Equal(3, MenuScript.TotalTasksInlevels);
		Assert.Contains(" 300<", Txt("Levelreward_txt"));
	}
}

/// <summary>Jobs 5 to 7: the dino page, buying a dino, play.</summary>
public class DinoPageTests : Play
{
	/// <summary>
	/// Launches with the given saved values and walks from the menu to the dino page for the level
	/// that opens first.
	/// </summary>
	static void ToDinoPage(params (string key, object value)[] saved)
	{
		Launch(saved);
		Do("wait 1.3", "click MenuPlay", "wait 1", "click LevelPlay", "wait 1.3");
	}

	/// <summary>
	/// Single fails unless exactly one child of MenuDinos is active, so this also checks that only
	/// one dino model shows.
	/// </summary>
	static string ShownDino() { return Host.Objects().Single(o => o.transform.parent == Find("MenuDinos").transform && o.activeSelf).name; }

	[Fact]
	public void DinoPage_ShowsCoinsNamePrice_AndBuyOrPlayByFlag()
	{
		ToDinoPage((MyGameprefs.UnLckdLevels, 1), (MyGameprefs.Coinns, 450));
		// Opening the dino page asks for the upgradeOrLevelSelection ad, and the coin text shows
		// the saved amount.
		Assert.Equal("upgradeOrLevelSelection", Advertisement.LastShown);
		Assert.Equal("450", Txt("coinns"));
		Assert.Equal("T-Rex", Txt("DinoName"));
		Assert.Equal("T-Rex", ShownDino());
		// Dino 0's key "dino0" is never seeded: it shows as owned.
		Assert.False(PlayerPrefs.HasKey("dino0"));
		Assert.True(Shown("DinoPlay"));
		Assert.False(Shown("DinoBuy") || Shown("PriceTag"));
		Do("click NextDino", "wait 1");
		Assert.Equal("Raptor", Txt("DinoName"));
		Assert.Equal("Raptor", ShownDino());
		// The Raptor, dino 1, is unowned by default and priced 300, so the buy button and price
		// tag replace DinoPlay.
		Assert.Equal("300", Txt("DinoPrice"));
		Assert.True(Shown("DinoBuy") && Shown("PriceTag"));
		Assert.False(Shown("DinoPlay"));
	}

	[Fact]
	public void PrevAndNextDino_StopAtTheEnds()
	{
		ToDinoPage(("dino4", "false"), ("dino9", "true"));
		// PrevDino starts disabled on the first dino, and clicking it leaves T-Rex shown.
		Assert.False(Find("PrevDino").GetComponent<Button>().interactable);
		Do("click PrevDino", "wait 1");
		Assert.Equal("T-Rex", Txt("DinoName"));
		// Nine NextDino clicks reach dino 9, Brachiosaurus, where NextDino is disabled. A tenth
		// click leaves it shown, and because dino9 is saved as owned, DinoPlay is offered.
		for (int i = 0; i < 9; i++) Do("click NextDino", "wait 1");
		Assert.Equal("Brachiosaurus", Txt("DinoName"));
		Assert.False(Find("NextDino").GetComponent<Button>().interactable);
		Assert.True(Find("PrevDino").GetComponent<Button>().interactable);
		Do("click NextDino", "wait 1");
		Assert.Equal("Brachiosaurus", ShownDino());
		Assert.True(Shown("DinoPlay"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void DinoBuy_ExactlyEnoughCoins_BuysAndLeavesZero()
	{
		ToDinoPage((MyGameprefs.UnLckdLevels, 1), (MyGameprefs.Coinns, 300));
		// 300 coins exactly buy the 300-coin Raptor, leaving 0 both saved and shown.
		Do("click NextDino", "wait 1", "click DinoBuy", "wait 1");
		Assert.Equal("true", PlayerPrefs.GetString("dino1"));
		Assert.Equal(0, Pref(MyGameprefs.Coinns));
		Assert.Equal("0", Txt("coinns"));
		Assert.True(Shown("DinoPlay"));
		Assert.False(Shown("DinoBuy") || Shown("PriceTag") || Shown("NoCashPop"));
	}

	[Fact]
	public void DinoBuy_TooFewCoins_OpensNoCashAndChangesNothing()
	{
		ToDinoPage((MyGameprefs.UnLckdLevels, 1), (MyGameprefs.Coinns, 299));
		Do("click NextDino", "wait 1", "click DinoBuy", "wait 1");
		Assert.True(Shown("NoCashPop"));
		Assert.Equal("false", PlayerPrefs.GetString("dino1"));
		Assert.Equal(299, Pref(MyGameprefs.Coinns));
		Assert.Equal("299", Txt("coinns"));
		Assert.True(Shown("DinoBuy"));
		// Closing NoCashPop returns to the dino page.
		Do("click CloseNoCash", "wait 1");
		Assert.False(Shown("NoCashPop"));
		Assert.True(Shown("Upgrade_Ui"));
	}

	[Fact]
	public void DinoPlay_SavesDino_ClearsBackStack_LoadsGamePlayThroughLoading()
	{
		ToDinoPage(("dino2", "true"));
		MenuScript menu = MenuScript.myScript;
		// A nonzero video2xCoinsToAdd set here is reset to 0 once GamePlay loads.
		GameConfigs2018.video2xCoinsToAdd = 50;
		Do("click NextDino", "wait 1", "click NextDino", "wait 1", "click DinoPlay");
		// DinoPlay saves dino index 2 and empties the back stack. It then loads Loading, which
		// moves on to GamePlay within 0.1 seconds, where the Spinosaurus model is shown.
		Assert.Equal(2, Pref(MyGameprefs.SelectedDino));
		Assert.Empty(menu.lastPage_opened);
		Assert.Equal("Loading", Application.loadedLevelName);
		Do("wait 0.1");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(0, GameConfigs2018.video2xCoinsToAdd);
		Assert.True(Shown("Spinosaurus"));
		Assert.False(Shown("T-Rex"));
	}
}

/// <summary>Jobs 8 to 10: the store, in-app purchases, ads.</summary>
public class StoreTests : Play
{
	/// <summary>
	/// Names of the store's four items in slot order; each name is both the object whose label is
	/// read and the button that is clicked.
	/// </summary>
	static readonly string[] Items = { "NoAds", "AllDinos", "AllLevels", "AllDinosLevels" };
	/// <summary>
	/// Saved values marking dinos 1 to 9 as owned, boxed as object to match Launch's tuple type.
	/// </summary>
	static readonly (string, object)[] AllDinos = Enumerable.Range(1, 9).Select(i => ("dino" + i, (object)"true")).ToArray();

	/// <summary>Which of the store's four items show.</summary>
	static bool[] Slots() { return Items.Select(Shown).ToArray(); }

	static void ToStore(params (string key, object value)[] saved)
	{
		Launch(saved);
		Do("wait 1.3", "click Store_btn", "wait 1");
	}

	[Fact]
	public void Store_ShowsCoinsPrices_PlaysEntryTweens()
	{
		Launch((MyGameprefs.UnLckdLevels, 1), (MyGameprefs.Coinns, 750), ("store.noads", "$0.99"));
		Do("wait 1.3", "click Store_btn");
		Assert.True(Shown("Store_Ui"));
		Assert.Equal("750", Txt("coinns"));
		// The items start at x 1000 and move in staggered: NoAds is at 0 by 1.2 seconds,
		// AllDinosLevels only by 1.8.
		Assert.Equal(1000f, Find("NoAds").transform.position.x);
		Assert.Equal(1000f, Find("AllDinosLevels").transform.position.x);
		Do("wait 1.2");
		Assert.Equal(0f, Find("NoAds").transform.position.x);
		Assert.True(Find("AllDinosLevels").transform.position.x > 0);
		Do("wait 0.6");
		Assert.Equal(0f, Find("AllDinosLevels").transform.position.x);
		// The NoAds label shows the value saved under store.noads, and the others read buy.
		Assert.Equal(new[] { "$0.99", "buy", "buy", "buy" }, Items.Select(i => Label(i)));
		Assert.Equal(new[] { true, true, true, true }, Slots());
		Do("click Back_btn", "wait 1");
		// With nothing owned, the menu's UnlockAllLevels and UnlockAllDinos buttons both show.
		Assert.True(Shown("UnlockAllLevels") && Shown("UnlockAllDinos"));
	}

	[Fact]
	public void CheckLocks_HidesASlotOnlyWhenItsGoodsAreOwned()
	{
		// Levels owned, one dino missing: the levels slot and button go, the rest stay.
		ToStore((MyGameprefs.UnLckLevels1, 20), ("dino1", "true"), ("dino2", "true"), ("dino3", "true"), ("dino4", "true"),
			("dino5", "true"), ("dino6", "true"), ("dino7", "true"), ("dino8", "true"), ("dino9", "false"));
		// An UnLckLevels1 of 20 counts as all levels owned, while dino9 being false keeps the
		// dinos slot.
		Assert.Equal(new[] { true, true, false, true }, Slots());
		Do("click Back_btn", "wait 1");
		Assert.False(Shown("UnlockAllLevels"));
		Assert.True(Shown("UnlockAllDinos"));
		// Dinos owned, levels not.
		Host.Reset(); Scenes.Register();
		// With 19 levels, one short of 20, the levels slot shows, while all nine dinos owned hide
		// the dinos slot.
		ToStore(AllDinos.Append((MyGameprefs.UnLckLevels1, (object)19)).ToArray());
		Assert.Equal(new[] { true, false, true, true }, Slots());
		Do("click Back_btn", "wait 1");
		Assert.True(Shown("UnlockAllLevels"));
		Assert.False(Shown("UnlockAllDinos"));
	}

	[Fact]
	public void InAppPurchase_UnpaidGrantsNothing_PaidGrantsAndHides()
	{
		ToStore();
		// Unpaid by default, the purchase changes no saved value and hides no slot.
		Do("click AllDinosLevels");
		Assert.Equal(1, Pref(MyGameprefs.UnLckLevels1));
		Assert.Equal("false", PlayerPrefs.GetString("dino1"));
		Assert.Equal(new[] { true, true, true, true }, Slots());
		BillingService.AnswerPaid = true;
		Do("click AllDinosLevels");
		// Once paid, AllDinosLevels saves 20 levels and all nine dinos but not NoAdsDone, so only
		// the NoAds slot stays.
		Assert.Equal(20, Pref(MyGameprefs.UnLckLevels1));
		Assert.All(Enumerable.Range(1, 9), i => Assert.Equal("true", PlayerPrefs.GetString("dino" + i)));
		Assert.NotEqual("true", PlayerPrefs.GetString(GameConfigs2018.NoAdsDone));
		Assert.Equal(new[] { true, false, false, false }, Slots());
		Do("click Back_btn", "wait 1");
		Assert.False(Shown("UnlockAllLevels") || Shown("UnlockAllDinos"));
	}

	[Fact]
	public void Ads_AskedOnMenuDinoPageAndGameStart()
	{
		Launch();
		Assert.Equal("menu", Advertisement.LastShown);
		Do("wait 1.3", "click MenuPlay", "wait 1", "click LevelPlay", "wait 1");
		Assert.Equal("upgradeOrLevelSelection", Advertisement.LastShown);
		Do("click DinoPlay", "wait 0.1");
		Assert.Equal("ingame", Advertisement.LastShown);
		// One ad each at the menu, the dino page and the game's start makes three.
		Assert.Equal(3, Advertisement.ShownCount);
	}

	[Fact]
	public void Ads_NoneOnceNoAdsIsBought()
	{
		ToStore();
		Assert.Equal(1, Advertisement.ShownCount);
		BillingService.AnswerPaid = true;
		// Buying NoAds saves NoAdsDone as true and hides its slot. The dino page and game start
		// that follow ask for no ad, so the count stays at the menu's one.
		Do("click NoAds");
		Assert.Equal("true", PlayerPrefs.GetString(GameConfigs2018.NoAdsDone));
		Assert.Equal(new[] { false, true, true, true }, Slots());
		Do("click Back_btn", "wait 1", "click MenuPlay", "wait 1", "click LevelPlay", "wait 1", "click DinoPlay", "wait 0.1");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(1, Advertisement.ShownCount);
		Assert.Equal("menu", Advertisement.LastShown);
	}
}

/// <summary>Jobs 11 and 12: level list scrolling and GUI scaling.</summary>
public class MenuScreenTests : Play
{
	/// <summary>
	/// World x of a level list's root object.
	/// </summary>
	static float X(string list) { return Find(list).transform.position.x; }

	[Fact]
	public void LevelLists_ScrollOnlyByADragOnTheirOwnTouchArea_AndGlide()
	{
		Launch();
		// A press at y 200 lands on CityLevels' touch area. A 100-pixel drag to the left moves it
		// to between -19 and -5 and leaves ForestLevels at 0.
		Do("wait 1.3", "click MenuPlay", "wait 1", "press 640 200", "drag -100 0");
		float dragged = X("CityLevels");
		Assert.InRange(dragged, -19f, -5f);
		Assert.Equal(0f, X("ForestLevels"));
		// After release the list glides on past where the drag left it, but it stays within -20 to
		// 0.
		Do("release", "wait 0.2");
		Assert.True(X("CityLevels") < dragged - 1);
		float city = X("CityLevels");
		Assert.InRange(city, -20f, 0f);
		// A drag at y 600 moves only ForestLevels; CityLevels stays within 0.5 of where it was.
		Do("press 640 600", "drag -100 0", "release", "wait 0.2");
		Assert.InRange(X("ForestLevels"), -20f, -5f);
		Assert.Equal(city, X("CityLevels"), 0.5f);
	}

	[Fact]
	public void LevelLists_EaseBackInsideTheirLimits()
	{
		Launch();
		Do("wait 1.3", "click MenuPlay", "wait 1");
		foreach ((string list, string y) in new[] { ("CityLevels", "200"), ("ForestLevels", "600") })
		{
			// Dragging either list past -25 or beyond 5 makes it ease back within 1.5 seconds to
			// the nearer limit, -20 or 0.
			Do("press 640 " + y, "drag -400 0");
			Assert.True(X(list) < -25f);
			Do("release", "wait 1.5");
			Assert.Equal(-20f, X(list), 1);
			Do("press 640 " + y, "drag 500 0");
			Assert.True(X(list) > 5f);
			Do("release", "wait 1.5");
			Assert.Equal(0f, X(list), 1);
		}
	}

	[Fact]
	public void GuiScaling_From1280x800To1920x1200_InMenuAndGamePlay()
	{
		// 1920 x 1200 is 1.5 times 1280 x 800 on both axes, so a 768 x 384 logo matches 512 x 256
		// at 1280 x 800, and font size 54 matches 36.
		Screen.width = 1920; Screen.height = 1200;
		Launch();
		// Looks an object up by name with First, which throws when no object has that name.
		Rect Inset(string name) { return Host.Objects().First(o => o.name == name).GetComponent<GUITexture>().pixelInset; }
		Assert.Equal((768f, 384f), (Inset("Logo").width, Inset("Logo").height));
		Assert.Equal((96f, 96f), (Inset("LockSymbol").width, Inset("LockSymbol").height));
		Assert.Equal((1920f, 600f), (Inset("TouchArea2").width, Inset("TouchArea2").height));
		Assert.Equal((1920f, 1200f), (Inset("Background").width, Inset("Background").height));
		Assert.Equal(54, Find("Version").GetComponent<GUIText>().fontSize);
		// The GamePlay scene's GUI is checked at the same screen size after it loads.
		Do("click MenuPlay", "wait 1", "click LevelPlay", "wait 1", "click DinoPlay", "wait 0.1");
		Assert.Equal((384f, 384f), (Inset("MapFrame").width, Inset("MapFrame").height));
		Assert.Equal((1920f, 1200f), (Inset("Vignette").width, Inset("Vignette").height));
		Assert.Equal(54, Find("TargetDone").GetComponent<GUIText>().fontSize);
	}
}
