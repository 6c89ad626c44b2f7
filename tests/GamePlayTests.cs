/*
 * Plays the GamePlay scene through the Play base class. Each test enters or starts a level and
 * drives it with Do command strings such as "click X", "wait N", "hit X" and "move x y", and with
 * press, drag and release. It then checks scene objects, static script fields, saved preferences,
 * sound play counts and the last ad placement asked for. Many checks pin a moment by waiting just
 * short of it and then just past it, so the lengths of the waits carry the expectation.
 * LevelFlowTests writes the level clock directly so it can reach the clock's end without waiting
 * it out.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>Jobs 13 to 16: starting a level.</summary>
public class LevelStartTests : Play
{
	[Fact]
	public void MissionStart_PanelHoldsTheLevelsGoals_StartButtonStartsTheClock()
	{
		// EnterGame with no arguments lands on level one, where the help screen comes first, so it
		// must be closed before the task panel can be checked.
		EnterGame();
		Do("click HelpcloseBtn");
		Assert.True(Shown("NewPrelevelTask"));
		// Level one's goals are trees, vehicles and damage, so the people tick stays hidden.
		Assert.True(Shown("TickObj_Tree") && Shown("TickObj_Vehicles") && Shown("TickObj_damage"));
		Assert.False(Shown("TickObj_People"));
		Do("wait 1");
		// Each mission slot's first child holds its text, and level one fills only three slots; no
		// Mission4 object exists at all.
		Assert.Equal(new[] { "Smash 2 Trees", "Wreck 1 Vehicle", "Do 40 damage" }, Enumerable.Range(1, 3).Select(i => Find("Mission" + i).transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text));
		Assert.Equal("mission_icon2", Find("Mission2").GetComponent<UnityEngine.UI.Image>().sprite.name);
		Assert.DoesNotContain(Host.Objects(), o => o.name == "Mission4");
		// The clock holds its full 180 seconds until Start_btn is clicked, and one second of
		// waiting then brings it to 179, within one decimal place.
		Assert.Equal(180f, GameTimerHandler.myScript.mf_LevelCompleteTimer);
		Do("click Start_btn", "wait 1");
		Assert.False(Shown("NewPrelevelTask"));
		Assert.True(Shown("TickObj_Tree"));
		Assert.Equal(179f, GameTimerHandler.myScript.mf_LevelCompleteTimer, 1);
	}

	[Fact]
	public void Arcade_SavedModeGivesTenMinutesAtOnceAndNoTargetCounter()
	{
		// The tuple saves GameMode 1 before entering, which starts play at once with a ten-minute
		// clock and no target goals.
		EnterGame(1, (MyGameprefs.GameMode, 1));
		Assert.True(PlayArea.mYScript.Is_GameStarted);
		Assert.Equal("10 : 00", Txt("Timer"));
		Do("hit Tree1");
		Assert.Equal("", Txt("TargetCount"));
		Assert.False(DinoCollider.Is_LeveComplete);
	}

	[Fact]
	public void MissionButton_SlidesThePanelUpAndBack()
	{
		EnterGame(2);
		// Waiting 0.6 seconds lets the slide finish; a second click brings the panel back from y
		// 150 to 18.
		Do("click Mission_btn", "wait 0.6");
		Assert.Equal(150f, Find("MissionPanel").transform.localPosition.y, 2);
		Do("click Mission_btn", "wait 0.6");
		Assert.Equal(18f, Find("MissionPanel").transform.localPosition.y, 2);
	}

	[Fact]
	public void Help_ShowsInsteadOfTheTasksOnLevelOneOnceARun()
	{
		EnterGame();
		Assert.True(Shown("HelpScreen"));
		Assert.False(Shown("NewPrelevelTask"));
		Do("click HelpcloseBtn");
		Assert.True(Shown("NewPrelevelTask"));
		Assert.False(Shown("HelpScreen"));
		// Retrying reloads the level within the same run, and the help screen is not shown a
		// second time.
		Do("click PauseBtn", "click retryLevel", "wait 0.2");
		Assert.False(Shown("HelpScreen"));
		Assert.True(Shown("NewPrelevelTask"));
	}

	[Fact]
	public void Help_NotOnOtherLevels()
	{
		EnterGame(2);
		Assert.False(Shown("HelpScreen"));
		Assert.True(Shown("NewPrelevelTask"));
	}
}

/// <summary>Jobs 17, 18, 25 to 28: the dino and what it smashes.</summary>
public class SmashTests : Play
{
	[Fact]
	public void DinoMovement_TheSelectedDinoMovesByTheAxes()
	{
		// dino2 is saved as owned, so two NextDino clicks reach it and DinoPlay is offered instead
		// of DinoBuy.
		Launch(("dino2", "true"));
		Do("wait 1.3", "click MenuPlay", "wait 1", "click LevelPlay", "wait 1", "click NextDino", "wait 1", "click NextDino", "wait 1", "click DinoPlay", "wait 0.1");
		GameObject dino = Find("PlayerDino");
		Assert.Equal(new[] { "Spinosaurus" }, Enumerable.Range(0, 10).Select(i => dino.transform.GetChild(i).gameObject).Where(g => g.activeSelf).Select(g => g.name));
		Assert.Equal("Spinosaurus", DinoController.myScript.MainDino_player.name);
		Do("move 0 1", "wait 1");
		// An axis input of 0, 1 gives a movement of 10 on z, so one second of waiting moves the
		// dino 10 units.
		Assert.Equal(10f, DinoController.myScript.DinoMovement.z);
		Assert.Equal(10f, dino.transform.position.z, 0);
	}

	[Fact]
	public void Smashing_ScoresCountsUpToTheGoalPushesAndCompletes()
	{
		StartLevel();
		// A tree is worth 5 and counts once: the second hit on Tree1 below adds nothing.
		Do("move 0 1", "wait 0.1", "hit Tree1");
		Assert.Equal(5, DinoCollider.myScript.ScoreInGame);
		Assert.Equal("Trees: 1/2", Label("TickObj_Tree"));
		Assert.Equal("Target   1 / 3", Txt("TargetCount"));
		Assert.Equal("Damage   5", Txt("DamageText"));
		Assert.Equal("Damage  5", Label("TickObj_damage"));
		// The hit pushes the tree along +z, the direction the dino was moving.
		Assert.True(Find("Tree1").GetComponent<Rigidbody>().velocity.z > 0);
		Do("hit Tree1");
		Assert.Equal(5, DinoCollider.myScript.ScoreInGame);
		Do("hit Tree2", "hit Tree3");
		Assert.Equal("Task Completed", Label("TickObj_Tree"));
		Assert.Equal(2, CityTaskScript.myScript.TargetCountDone);
		Assert.False(DinoCollider.Is_LeveComplete);
		// The car is worth 30, as the +30 popup in ScorePopups_RiseFadeAndGo shows. That brings
		// damage to at least 40, so the vehicle and damage goals are met together and the level
		// completes.
		Do("hit Car1");
		// A wrecked vehicle has its waypoint mover stopped and its NavMeshAgent disabled, and a
		// Wreck object is shown.
		Assert.True(Find("Car1").GetComponent<hoMove>().stopped);
		Assert.False(Find("Car1").GetComponent<UnityEngine.AI.NavMeshAgent>().enabled);
		Assert.True(Shown("Wreck"));
		Assert.Equal("Target   3 / 3", Txt("TargetCount"));
		Assert.Equal("Task completed", Label("TickObj_damage"));
		Assert.True(DinoCollider.Is_LeveComplete);
	}

	[Fact]
	public void Smashing_PeopleAsTheLastGoalCompleteOnThatHit()
	{
		StartLevel(2);
		// Every other level-two goal is hit first, so Person2 is the hit that completes the level.
		Do("hit Lamp1", "hit Lamp2", "hit Hydrant1", "hit Person1");
		Assert.False(DinoCollider.Is_LeveComplete);
		Do("hit Person2");
		Assert.Equal("Task Completed", Label("TickObj_People"));
		Assert.True(DinoCollider.Is_LeveComplete);
	}

	[Fact]
	public void PreyAnimal_MovesWithinRangeAndDiesWhenHit()
	{
		StartLevel(3);
		// Cow1's model is close enough to the dino to roam; Cow2's is out of range and stays put.
		Transform near = Find("Cow1").transform.GetChild(0), far = Find("Cow2").transform.GetChild(0);
		Vector3 nearAt = near.position, farAt = far.position;
		Do("wait 1");
		Assert.NotEqual(nearAt, near.position);
		Assert.Equal(farAt, far.position);
		Assert.Equal("WalkNew", near.GetComponent<Animation>().lastClip);
		// A tree in its way turns it the other way.
		GameObject tree = new GameObject("Tree");
		tree.tag = "Tree";
		// The collision partner is a bare object; only its tag is set.
		Host.Collide(Find("Cow2"), tree);
		Assert.True(Find("Cow2").GetComponent<RoamAnim1>().TowardsDino);
		Do("hit Cow1");
		Assert.Equal("DieNew", near.GetComponent<Animation>().lastClip);
		// Dying turns the model's first child off and its second on, and the body no longer moves
		// a second later.
		Assert.False(near.GetChild(0).gameObject.activeSelf);
		Assert.True(near.GetChild(1).gameObject.activeSelf);
		Assert.Equal("Task Completed", Label("TickObj_Cow"));
		nearAt = near.position;
		Do("wait 1");
		Assert.Equal(nearAt, near.position);
	}

	[Fact]
	public void People_WalkThirtySecondsTurnWalkBackTenAndDieWhenHit()
	{
		EnterGame(2);
		Transform person = Find("Person2").transform, facingNorth = Find("Person3").transform;
		facingNorth.localEulerAngles = Vector3.zero;
		float x = person.position.x;
		Do("wait 10");
		// Person2 walks 2 units a second along +x, so it has moved 20 after ten seconds.
		Assert.Equal(x + 20, person.position.x, 0);
		Do("wait 20.5");
		// By 30.5 seconds Person2 faces 270, and Person3, which started from 0, faces 180.
		Assert.Equal(270f, person.localEulerAngles.y, 1);
		Assert.Equal(180f, facingNorth.localEulerAngles.y, 1);
		// Turned to 270, its back is the way it came: it walks on 2 a second, then forward the other way.
		x = person.position.x;
		Do("wait 5");
		Assert.Equal(x + 10, person.position.x, 1);
		// At 41 seconds in all, the ten-second backward leg is over, so the next second moves
		// Person2 2 units toward -x.
		Do("wait 5.5");
		x = person.position.x;
		Do("wait 1");
		Assert.Equal(x - 2, person.position.x, 1);
		Do("hit Person2");
		// A hit disables PeopleRunning, fires the DieAnim trigger and hides the person.
		Assert.False(person.GetComponent<PeopleRunning>().enabled);
		Assert.Equal("DieAnim", person.GetComponent<Animator>().lastTrigger);
		Assert.False(person.gameObject.activeSelf);
	}

	[Fact]
	public void ScorePopups_RiseFadeAndGo()
	{
		StartLevel();
		Do("hit Car1");
		GameObject popup = Find("PlusText2(Clone)");
		Assert.Equal("+30", popup.GetComponent<GUIText>().text);
		// The two calls use different prefabs: the car's popup is a PlusText2 clone, and the
		// 5-point one is a PlusText1 clone.
		Text_Up.myScript.TextUpClone(Find("TargetDone").GetComponent<GUIText>(), 5, Vector3.zero);
		Assert.Equal("+5", Find("PlusText1(Clone)").GetComponent<GUIText>().text);
		Do("wait 1.1");
		Assert.Equal(0f, popup.GetComponent<GUIText>().color.a, 2);
		// Within 1.1 seconds the popup has risen to y 0.925 and faded to alpha 0. Four seconds
		// later it is destroyed, which Unity's overloaded == reports as null.
		Assert.Equal(0.925f, popup.transform.localPosition.y, 2);
		Do("wait 4");
		Assert.True(popup == null);
	}

	[Fact]
	public void Testanim_FiresWalkTwoSecondsAfterStart()
	{
		EnterGame(2);
		Animator anim = Find("Person1").GetComponent<Animator>();
		Do("wait 1.8");
		// Person1's WalkNew trigger fires between 1.8 and 2.0 seconds after the level is entered.
		Assert.Null(anim.lastTrigger);
		Do("wait 0.2");
		Assert.Equal("WalkNew", anim.lastTrigger);
	}
}

/// <summary>Jobs 19 to 24: the clock, the level's end, pause, camera and map.</summary>
public class LevelFlowTests : Play
{
	static void TimeLeft(float seconds) { GameTimerHandler.myScript.mf_LevelCompleteTimer = seconds; }

	[Fact]
	public void Clock_CountsDownRedAtTheEndAndFailsTheMission()
	{
		StartLevel(2);
		TimeLeft(65);
		// With 65 set, 64.5 seconds left still reads 01 : 05. With 6 set, 4.5 seconds left reads
		// 00 : 05 in red rich text.
		Do("wait 0.5");
		Assert.Equal("01 : 05", Txt("Timer"));
		TimeLeft(6);
		Do("wait 1.5");
		Assert.Equal("<color=#FF0000FF>00 : 05</color>", Txt("Timer"));
		Do("wait 5");
		Assert.True(Shown("PopUpLevelFail"));
		Assert.Equal(1, Sound("Sound_LevelFail").playCount);
		Assert.Equal("prelf", Advertisement.LastShown);
	}

	[Fact]
	public void Clock_ArcadeTimeUpBanksTheScore()
	{
		// In arcade mode with 100 banked, the car adds 30; time running out plays the time-up
		// sound and saves 130 instead of failing.
		EnterGame(1, (MyGameprefs.GameMode, 1), (MyGameprefs.TotalScore, 100));
		Do("hit Car1");
		TimeLeft(0.5f);
		Do("wait 1");
		Assert.Equal(1, Sound("Sound_TimeUp").playCount);
		Assert.Equal(130, Pref(MyGameprefs.TotalScore));
		Assert.False(Shown("PopUpLevelFail"));
	}

	[Fact]
	public void LevelComplete_PageUnlockRewardScoreAndAd()
	{
		StartLevel();
		Do("hit Tree1", "hit Tree2", "hit Car1");
		Assert.Equal(1, Sound("Sound_LevelComp").playCount);
		// Two trees at 5 each and the car at 30 make 40, which is saved to TotalScore on
		// completion.
		Assert.Equal(40, Pref(MyGameprefs.TotalScore));
		// After completion the dino ignores input, and the page appears between 1.8 and 2.1
		// seconds after the last hit.
		Do("move 1 0", "wait 1.8");
		Assert.Equal(0f, Find("PlayerDino").transform.position.x);
		Assert.False(Shown("LevelCompletePage"));
		Do("wait 0.3");
		Assert.True(Shown("LevelCompletePage"));
		// Finishing level one, the highest unlocked, unlocks level two and pays its 300-coin
		// reward.
		Assert.Equal(2, Pref(MyGameprefs.UnLckLevels1));
		Assert.Equal(300, Pref(MyGameprefs.Coinns));
		float left = GameTimerHandler.myScript.mf_LevelCompleteTimer;
		Do("wait 0.5");
		Assert.Equal("lc", Advertisement.LastShown);
		Assert.Equal(left, GameTimerHandler.myScript.mf_LevelCompleteTimer);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void LevelComplete_AnEarlierLevelUnlocksNothingButPays()
	{
		Launch((MyGameprefs.UnLckdLevels, 1), (MyGameprefs.UnLckLevels1, 3), (MyGameprefs.Coinns, 50));
		Do("wait 1.3", "click MenuPlay", "wait 1", "click prevLevel", "wait 1", "click prevLevel", "wait 1", "click LevelPlay", "wait 1", "click DinoPlay", "wait 0.1");
		Do("click HelpcloseBtn", "click Start_btn", "hit Tree1", "hit Tree2", "hit Car1", "wait 2.1");
		Assert.True(Shown("LevelCompletePage"));
		// Replaying an earlier level leaves the unlock count at 3 but still adds level one's 300
		// coins to the saved 50.
		Assert.Equal(3, Pref(MyGameprefs.UnLckLevels1));
		Assert.Equal(350, Pref(MyGameprefs.Coinns));
	}

	[Fact]
	public void LevelFail_VideoGivesAMinuteThenTheFailPage()
	{
		StartLevel(2);
		TimeLeft(0.5f);
		Do("wait 1", "move 1 0", "wait 0.5");
		Assert.Equal(0f, Find("PlayerDino").transform.position.x);
		Do("click WatchVideo");
		Assert.False(Shown("PopUpLevelFail"));
		// WatchVideo hides the popup and sets the clock to 60 seconds, and the dino can move
		// again.
		Assert.Equal(60f, GameTimerHandler.myScript.mf_LevelCompleteTimer, 0);
		Do("wait 1", "move 0 0");
		Assert.True(Find("PlayerDino").transform.position.x > 9f);
		TimeLeft(0.5f);
		Do("wait 1");
		Assert.True(Shown("PopUpLevelFail"));
		// Closing the popup brings up the fail page between 0.8 and 1.1 seconds later, and the lf
		// ad half a second after that.
		Do("click CloseTimePop", "wait 0.8");
		Assert.False(Shown("LevelFailPage"));
		Do("wait 0.3");
		Assert.True(Shown("LevelFailPage"));
		Assert.False(Shown("PopUpLevelFail"));
		Do("wait 0.5");
		Assert.Equal("lf", Advertisement.LastShown);
	}

	[Fact]
	public void PauseAndLeave_PauseStopsTimeRetryAndHomeGoThroughLoading()
	{
		StartLevel(2);
		Do("click closeBtn");
		Assert.False(Shown("TipPopUp"));
		// The pause page shows at once, but timeScale drops to 0 only between 0.5 and 1.1 seconds
		// after the click.
		Do("click PauseBtn", "wait 0.5");
		Assert.True(Shown("PausePage"));
		Assert.Equal(1f, Time.timeScale);
		Do("wait 0.6");
		Assert.Equal(0f, Time.timeScale);
		Do("click closeBtnPause");
		Assert.False(Shown("PausePage"));
		Assert.Equal(1f, Time.timeScale);
		// Retry and Home both pass through the Loading scene for one 0.1-second wait before
		// reaching their target scene, and retry restores timeScale 1.
		Do("click PauseBtn", "wait 1.1", "click retryLevel");
		Assert.Equal("Loading", Application.loadedLevelName);
		Do("wait 0.1");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Do("click PauseBtn", "click Home_btn");
		Assert.Equal("Loading", Application.loadedLevelName);
		Do("wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void Camera_CyclesFourPresetsAndWraps()
	{
		StartLevel();
		Transform cam = Find("Main Camera").transform;
		// Five seconds let the camera settle on its preset. One click reaches CamPos2, and four
		// clicks in all wrap back to CamPos1.
		Do("click cameraBtn", "wait 5");
		Assert.True(Vector3.Distance(cam.position, Find("CamPos2").transform.position) < 0.01f);
		Do("click cameraBtn", "click cameraBtn", "click cameraBtn", "wait 5");
		Assert.True(Vector3.Distance(cam.position, Find("CamPos1").transform.position) < 0.01f);
		Do("click cameraBtn", "wait 5");
		Assert.True(Vector3.Distance(cam.position, Find("CamPos2").transform.position) < 0.01f);
	}

	[Fact]
	public void BigMap_PausesDragsZoomsWithinLimitsAndCloses()
	{
		StartLevel();
		// Opening the big map pauses time, sets the map camera to size 300 and unparents it so it
		// can be dragged.
		Do("click miniMap_btn");
		Camera map = Find("MapCamera").GetComponent<Camera>();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("LegendMap"));
		Assert.Equal(300f, map.orthographicSize);
		Assert.Null(map.transform.parent);
		float x = map.transform.position.x;
		Do("press legendMap_btn", "drag 100 0", "release");
		// The swipe speed follows the map's size when it opened: 300 x 0.02 a pixel tenth.
		Assert.Equal(x - 60, map.transform.position.x, 1);
		// A drag after release moves nothing.
		Do("drag 100 0");
		Assert.Equal(x - 60, map.transform.position.x, 1);
		// Six zoom-ins stop at the lower limit of 50, and the second map camera follows. Ten
		// zoom-outs stop at 500.
		for (int i = 0; i < 6; i++) Do("click ZoomIn");
		Assert.Equal(50f, map.orthographicSize);
		Assert.Equal(50f, Find("MapCamera2").GetComponent<Camera>().orthographicSize);
		for (int i = 0; i < 10; i++) Do("click ZoomOut");
		Assert.Equal(500f, map.orthographicSize);
		// Closing restores time, hides the legend, puts the size back to 50 and reparents the map
		// camera to PlayerDino.
		Do("click closeBtnPause");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shown("LegendMap"));
		Assert.Equal(50f, map.orthographicSize);
		Assert.Equal("PlayerDino", map.transform.parent.name);
	}
}
