/*
 * Builds the three scenes in code and registers each builder under its scene name. Small helpers
 * create child GameObjects, add one component each, and fill in placeholder sprites, textures,
 * clips and labels; Btn wires a click handler that receives the button's own GameObject. Menu,
 * Loading and GamePlay then assign the created objects to the public fields of the game's
 * components, often one object to several fields through chained assignments, so components that
 * meet only through those fields share the same objects. Town adds the tagged things a dino can
 * smash.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// The three scenes the code names, built as the engine builds them from scene files: GameObjects
/// with the game's own components, the values a scene would hold (blank placeholder textures and
/// sprites, short texts), and buttons wired as the inspector wires them. No game logic.
/// Start runs in the order objects are made here, so that order matters where the notes say so.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Ten names in one order: the menu's dinos, UpgardePage's names and prices, and the player's
	/// dino children all index by it, so dino 3 is Triceratops everywhere.
	/// </summary>
	static readonly string[] DinoNames = { "T-Rex", "Raptor", "Spinosaurus", "Triceratops", "Stegosaurus",
		"Allosaurus", "Carnotaurus", "Ankylosaurus", "Giganotosaurus", "Brachiosaurus" };

	public static void Register()
	{
		Host.RegisterScene("Menu", Menu);
		Host.RegisterScene("Loading", Loading);
		Host.RegisterScene("GamePlay", GamePlay);
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y, z are relative to it; with no parent they
	/// are world coordinates. Activation comes last.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform);
		g.transform.localPosition = new Vector3(x, y, z);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Every call makes a new child object for the component, so Label(up, "coinns", "0") adds a
	/// child named coinns.
	/// </summary>
	static T Add<T>(GameObject parent, string name, float x = 0, float y = 0) where T : Component { return Make(name, parent, x, y).AddComponent<T>(); }

	static Text Label(GameObject parent, string name, string text) { Text t = Add<Text>(parent, name); t.text = text; return t; }

	static Button Btn(GameObject parent, string name, Action<GameObject> onClick)
	{
		Button b = Add<Button>(parent, name);
		// The listener passes the button's own GameObject, so one shared handler such as
		// MenuScript.BUttonClick can read which button was clicked.
		b.onClick.AddListener(() => onClick(b.gameObject));
		return b;
	}

	static Sprite Spr(string name) { return new Sprite { name = name }; }

	static Image Img(GameObject parent, string name, string sprite) { Image i = Add<Image>(parent, name); i.sprite = Spr(sprite); return i; }

	/// <summary>A GUI texture at a screen fraction, its pixel inset the placeholder texture's size.</summary>
	static GUITexture Tex(GameObject parent, string name, int w = 64, int h = 64, float x = 0, float y = 0)
	{
		GUITexture g = Add<GUITexture>(parent, name, x, y);
		g.texture = new Texture2D(w, h);
		// The inset matches the texture, so a 1280 by 400 touch area is 1280 by 400 pixels; x and
		// y go to the local position.
		g.pixelInset = new Rect(0, 0, w, h);
		return g;
	}

	static GameObject Snd(GameObject parent, string name)
	{
		AudioSource a = Add<AudioSource>(parent, name);
		a.clip = new AudioClip { name = name };
		return a.gameObject;
	}

	static Camera Cam(GameObject parent, string name, float size = 5, int mask = -1, bool active = true)
	{
		Camera c = Make(name, parent, active: active).AddComponent<Camera>();
		c.orthographicSize = size;
		// mask -1 sets every layer bit; GamePlay's map cameras use 2, the bit of layer 1 alone.
		c.cullingMask = mask;
		return c;
	}

	/// <summary>Children in order; a name starting with '-' is made inactive.</summary>
	static GameObject Kids(GameObject g, params string[] kids)
	{
		// Kids(car, "-Wreck") makes an inactive child named Wreck; every leading '-' is trimmed
		// from the name.
		foreach (string k in kids) Make(k.TrimStart('-'), g, active: k[0] != '-');
		return g;
	}

	static GameObject Page(GameObject parent, string name, string title, Action<GameObject> click, params string[] buttons)
	{
		// Pages start inactive; the title label comes first, then the buttons in the given order,
		// all sharing one click handler.
		GameObject g = Make(name, parent, active: false);
		Label(g, "Title", title);
		foreach (string b in buttons) Btn(g, b, click);
		return g;
	}

	static MenuScript.Leveldata Level(int n, params string[] missions)
	{
		// Level 2 gets the sprite "level2" and its four mission strings, blanks included.
		return new MenuScript.Leveldata { lvlimage = Spr("level" + n), MissionData = missions };
	}

	static void Menu()
	{
		Make("Main Camera").AddComponent<Camera>().tag = "MainCamera";
		GameObject mgr = Make("MenuManager");
		MenuScript menu = mgr.AddComponent<MenuScript>();
		menu.MbtnSound = mgr.AddComponent<AudioSource>();
		menu.Sound_Button = mgr;
		// Store_Integer sets its handle only in Start, which StorePage's OnEnable needs: it is on an
		// object active at load.
		GameObject managers = Make("Managers");
		managers.AddComponent<GameConfigs2018>();
		managers.AddComponent<Btm_IABManager>();
		Store_Integer store = managers.AddComponent<Store_Integer>();
		store.needPrices = true;
		// Bound once, so every menu page button goes to the same MenuScript.BUttonClick.
		Action<GameObject> click = menu.BUttonClick;
		// The goals of CityTaskScript, level by level; "" is an empty slot.
		menu.MissionsInLevel = new[] {
			Level(1, "Smash 2 Trees", "Wreck 1 Vehicle", "Do 40 damage", ""),
			Level(2, "Squash 2 People", "Knock down 2 Street lights", "Break 1 Hydrant", "Do 120 damage"),
			Level(3, "Kill 1 Cow", "Crush 1 Dumpster", "Smash 1 Electric box", "Do 190 damage") };

		GameObject canvas = Make("Canvas");
		GameObject main = menu.Menu_Ui = Make("Menu_Ui", canvas);
		Label(main, "Title", "Smash the city");
		foreach (string b in new[] { "MenuPlay", "set_btn", "Store_btn" }) Btn(main, b, click);
		// These lambdas ignore the clicked object and call BuyInapp with a fixed slot: 2 for all
		// levels, 1 for all dinos.
		store.UnlockLevelsBtn = Btn(main, "UnlockAllLevels", g => store.BuyInapp(2)).gameObject;
		store.UnlockDinoBtn = Btn(main, "UnlockAllDinos", g => store.BuyInapp(1)).gameObject;

		GameObject levels = menu.LevelSelection_Ui = Page(canvas, "LevelSelection_Ui", "Choose a level", click, "prevLevel", "NextLevel", "LevelPlay", "Back_btn");
		levels.AddComponent<LevelSelectionPage>();
		menu.Level_imge = Img(levels, "LevelImage", "level1");
		// Two level lists, dragged on touch areas over the lower and the upper half of the screen.
		LevelScroll s1 = Add<LevelScroll>(levels, "LevelScroll");
		// The three city entries are children of CityLevels, which sits under the LevelScroll
		// object; LevelScroll2 repeats the layout for the forest list.
		s1.DragableObj = Kids(Make("CityLevels", s1.gameObject), "City1", "City2", "City3");
		s1.TouchTexture = Tex(s1.gameObject, "TouchArea", 1280, 400);
		s1.SpeedScroll = 100; s1.Maxlimit = -20; s1.Minlimit = 0; s1.Is_LevelSel = true;
		LevelScroll2 s2 = Add<LevelScroll2>(levels, "LevelScroll2");
		s2.DragableObj = Kids(Make("ForestLevels", s2.gameObject), "Forest1", "Forest2", "Forest3");
		s2.TouchTexture = Tex(s2.gameObject, "TouchArea2", 1280, 400, 0, 0.5f);
		s2.SpeedScroll = 100; s2.Maxlimit = -20; s2.Minlimit = 0; s2.Is_LevelSel2 = true;

		GameObject up = menu.Upgrade_Ui = Page(canvas, "Upgrade_Ui", "Choose your dino", click, "Back_btn", "Store_btn");
		UpgardePage page = up.AddComponent<UpgardePage>();
		page.CoinsTxt = Label(up, "coinns", "0");
		page.DinoName_txt = Label(up, "DinoName", "");
		page.DinoNames = DinoNames;
		// One price per name in DinoNames; the first is 0.
		page.Dino_prices = new[] { 0, 300, 600, 900, 1200, 1500, 1800, 2100, 2400, 3000 };
		// ClickButtons 0 to 4; the price tag only shows the price.
		page.ClickButtons = new[] { "PrevDino", "NextDino", "DinoBuy", "DinoPlay" }.Select(b => Btn(up, b, click)).ToList()
			.Append(Add<Button>(up, "PriceTag")).ToArray();
		// The price label is a child of the PriceTag button, ClickButtons[4].
		page.DinoPrice_txt = Label(page.ClickButtons[4].gameObject, "DinoPrice", "");
		// Four labels, one per mission string of a level.
		menu.Missions_level = Enumerable.Range(1, 4).Select(i => Label(up, "Mission" + i, "")).ToArray();
		menu.Levelreward_txt = Label(up, "Levelreward_txt", "");
		page.movefrom_obj = new[] { page.DinoName_txt.gameObject };
		page.fromLeft_obj = new[] { page.ClickButtons[0].gameObject };
		page.fromRight_obj = new[] { page.ClickButtons[1].gameObject };
		page.scalefrom_obj = new[] { page.ClickButtons[4].gameObject };
		page.fromDown_obj = new[] { page.ClickButtons[2].gameObject, page.ClickButtons[3].gameObject };

		GameObject shop = menu.Store_Ui = Page(canvas, "Store_Ui", "Store", click, "Back_btn");
		StorePage storePage = shop.AddComponent<StorePage>();
		storePage.CoinsTxt = Label(shop, "coinns", "0");
		// Store_Integer's slots: [0] no ads, [1] all dinos, [2] all levels, [3] both.
		string[] items = { "NoAds", "AllDinos", "AllLevels", "AllDinosLevels" };
		store.price_txt = new Text[4];
		for (int i = 0; i < 4; i++)
		{
			// slot copies i for each pass: the for loop shares one i, so capturing i itself would
			// make every buy button call BuyInapp(4) after the loop.
			int slot = i;
			store.price_txt[i] = Label(Btn(shop, items[i], g => store.BuyInapp(slot)).gameObject, "Price", "");
		}
		// The four unused groups are set to one shared empty array.
		storePage.movefrom_obj = storePage.fromLeft_obj = storePage.scalefrom_obj = storePage.fromDown_obj = new GameObject[0];
		// The buy buttons, parents of the price labels, are the only group given objects.
		storePage.fromRight_obj = store.price_txt.Select(t => t.transform.parent.gameObject).ToArray();

		// Made after the dino page, so its Store_btn is the one on top while it shows.
		menu.Nocash_Ui = Page(canvas, "NoCashPop", "Not enough coins", click, "CloseNoCash", "Store_btn");
		menu.Settings_Ui = Page(canvas, "Settings_Ui", "Settings", click, "Back_btn");
		menu.Shuuter = Img(canvas, "Shutter", "shutter");

		GameObject dinos = Make("MenuDinos");
		// One inactive menu dino per name, in DinoNames order.
		menu.Dinosaurs = DinoNames.Select(n => Make(n, dinos, active: false)).ToArray();

		GameObject gui = Make("GUI");
		GUIFixerNew fix = gui.AddComponent<GUIFixerNew>();
		fix.GUIObj = gui;
		fix.FullScreenTex = new[] { Tex(gui, "Background", 1280, 800) };
		Tex(gui, "Logo", 512, 256, 0.3f, 0.65f);
		menu._lockSymbol = Tex(gui, "LockSymbol", 64, 64, 0.5f, 0.5f);
		menu._lockSymbol.enabled = false;
		// The two touch areas made under the level page are listed here too.
		fix.MyGUITextures = new[] { s1.TouchTexture, s2.TouchTexture };
		GUIText version = Add<GUIText>(gui, "Version");
		version.text = "v1.0";
		fix.Texts = new[] { version };
	}

	static void Loading()
	{
		Make("Main Camera").AddComponent<Camera>().tag = "MainCamera";
		// The Loading scene is only a camera and one object with Loading_RS and a GUIText.
		GameObject l = Make("Loading");
		l.AddComponent<Loading_RS>();
		l.AddComponent<GUIText>().text = "Loading...";
	}

	static void GamePlay()
	{
		// The camera starts at (0, 15, -25).
		GameObject cam = Make("Main Camera", null, 0, 15, -25);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		CamScript camScript = cam.AddComponent<CamScript>();
		camScript.Target = cam;
		GameObject tasks = Make("TaskManager");
		tasks.AddComponent<GameConfigs2018>();
		CityTaskScript cts = tasks.AddComponent<CityTaskScript>();
		// Four mission icons, mission_icon1 to mission_icon4.
		tasks.AddComponent<LevelMissionpage>().MyLevelMissionSprite = Enumerable.Range(1, 4).Select(i => Spr("mission_icon" + i)).ToArray();
		GameObject gm = Make("GameManager");
		GameTimerHandler timer = gm.AddComponent<GameTimerHandler>();
		PlayArea play = gm.AddComponent<PlayArea>();
		GamePlayScript gps = gm.AddComponent<GamePlayScript>();
		// After GameManager: HelpPopUp's Start hides the task panel that GamePlayScript's Start showed.
		HelpPopUp help = Make("HelpManager").AddComponent<HelpPopUp>();
		Action<GameObject> click = gps.ButtonClicks;
		timer.Obj = gm;
		timer.mf_LevelCompleteTimer = 180;
		// One TaskManager object serves GamePlayScript and PlayArea alike.
		gps.TaskObj = play.MissionsTask = tasks;
		gps.CamScriptObj = camScript;
		gps.hlp = help;

		GameObject canvas = Make("Canvas");
		GameObject hud = Make("HUD", canvas);
		timer.TimerTxt = Label(hud, "Timer", "00 : 00");
		play.Text_TargetCount = Label(hud, "TargetCount", "");
		play.Text_Score = Label(hud, "DamageText", "Damage   0");
		foreach (string b in new[] { "PauseBtn", "cameraBtn", "miniMap_btn", "Moregames_btn" }) Btn(hud, b, click);

		GameObject missions = Make("MissionPanel", canvas, 0, 18);
		gps.MissionsObj_ui = Enumerable.Range(1, 4).Select(i => Img(missions, "Mission" + i, "mission_slot")).ToArray();
		// Each of the four mission slot images gets a Text child.
		foreach (Image slot in gps.MissionsObj_ui) Label(slot.gameObject, "Text", "");
		// Mission_btn is handed the whole panel, not the clicked button.
		Btn(missions, "Mission_btn", g => gps.Mission_btn(missions));

		// CityTaskScript's goal rows (child 0 the label), shown by TaskIn for this level's goals.
		GameObject rows = Make("TaskRows", canvas);
		// Each entry is KEY:Label; the key names a CityTaskScript field TickObj_KEY, so the 21
		// keys here match its 21 row fields. A key naming no public field makes GetField return
		// null and the SetValue call throw.
		foreach (string row in ("Electricpole:Electric poles,StreetLight:Street lights,Boat:Boats,Tree:Trees,HouseTrailer:House trailers,"
			+ "Dumpster:Dumpsters,ElectrcBox:Electric boxes,Vehicles:Vehicles,schoolStuff:School stuff,Busstation:Bus stations,"
			+ "OilTankers:Oil tankers,fan:Fans,People:People,Stag:Stags,Zebra:Zebras,Sheep:Sheep,Prasaaurolophs:Parasaurolophus,"
			+ "Apatosaurus:Apatosaurus,Bear:Bears,Cow:Cows,damage:Damage").Split(','))
		{
			// For "ElectrcBox:Electric boxes" the row is TickObj_ElectrcBox, inactive, with the
			// label "Electric boxes" as child 0, which TaskIn shows when Count_ElectrcBox is above
			// 0.
			string[] kv = row.Split(':');
			GameObject r = Make("TickObj_" + kv[0], rows, active: false);
			Label(r, "Label", kv[1]);
			typeof(CityTaskScript).GetField("TickObj_" + kv[0]).SetValue(cts, r);
		}

		// One panel object is stored in three fields, so GamePlayScript, CityTaskScript and
		// HelpPopUp all show and hide the same panel.
		GameObject task = gps.NewPrelevelTask = cts.TaskPanel = help.MissionUi = Page(canvas, "NewPrelevelTask", "Level tasks", click);
		// Its Start_btn runs PlayArea.removeMissionOut, the only listener it has.
		Btn(task, "Start_btn", g => play.removeMissionOut());
		GameObject tip = Make("TipPopUp", canvas);
		Label(tip, "Title", "Smash the city!");
		Btn(tip, "closeBtn", click);
		help.MyHelpUi = Page(canvas, "HelpScreen", "Walk into things to smash them", click, "HelpcloseBtn");
		play.PausePage = Page(canvas, "PausePage", "Paused", click, "closeBtnPause", "retryLevel", "Home_btn");
		// PopUpLevelFail is the inner object; it is made active, under a FailPopUp parent made
		// inactive.
		GameObject fail = play.PopUpLevelFail = Make("PopUpLevelFail", Make("FailPopUp", canvas, active: false));
		Label(fail, "Title", "Time is up!");
		Btn(fail, "WatchVideo", g => timer.watchVideoContinue());
		Btn(fail, "CloseTimePop", g => play.CloseTimePop());
		play.LevelCompletePage = Page(canvas, "LevelCompletePage", "Level Complete", click, "retryLevel", "Home_btn");
		play.LevelFailPage = Page(canvas, "LevelFailPage", "Level Failed", click, "retryLevel", "Home_btn");

		GameObject map = gps.LegendMapObj = Page(canvas, "LegendMap", "City map", click);
		SwipeHandler swipe = map.AddComponent<SwipeHandler>();
		// The map image gets a PointerHandler: pointer-down goes to ButtonClicks with the image's
		// own object and pointer-up to StopDrag; Commands' press legendMap_btn and release drive
		// these.
		PointerHandler drag = Img(map, "legendMap_btn", "legend_map").gameObject.AddComponent<PointerHandler>();
		drag.onPointerDown.AddListener(() => gps.ButtonClicks(drag.gameObject));
		drag.onPointerUp.AddListener(gps.StopDrag);
		// Both zoom buttons share SwipeHandler.ButtonClick, which receives the clicked button's
		// object.
		swipe.ZoominBtn = Btn(map, "ZoomIn", swipe.ButtonClick);
		swipe.zoomOutBtn = Btn(map, "ZoomOut", swipe.ButtonClick);
		Btn(map, "closeBtnPause", click);

		// The player's dino: ten dinos (DinoController shows the selected one), each with four camera spots.
		GameObject dino = Make("PlayerDino");
		// Commands' hit looks for the first active object with this tag.
		dino.tag = "Dinos";
		DinoController ctrl = dino.AddComponent<DinoController>();
		DinoCollider col = dino.AddComponent<DinoCollider>();
		// Four x, y, z triples, one per CamPos: CamPos2 takes spots[3] to spots[5], (0, 25, -5).
		float[] spots = { 0, 12, -20, 0, 25, -5, 15, 8, -15, -15, 8, -15 };
		ctrl.Dinos = DinoNames.Select(n => Add<DinoCharacter>(dino, n)).ToArray();
		foreach (DinoCharacter d in ctrl.Dinos)
			d.CamPos = Enumerable.Range(0, 4).Select(i => Make("CamPos" + (i + 1), d.gameObject, spots[3 * i], spots[3 * i + 1], spots[3 * i + 2])).ToArray();
		col.Text_ScoreInGame = play.Text_Score;
		col.BloodPart = Make("BloodPart", dino, active: false);
		timer.Dinos = dino;
		GameObject arrow = gps.DinoArrow = Make("DinoArrow", dino, 0, 50);
		// The arrow sits 50 above the dino and the map camera 800 above, turned 90 degrees about x
		// to look straight down.
		GameObject mapCam = gps.MinmapCam = Make("MapCamera", dino, 0, 800);
		mapCam.transform.localEulerAngles = new Vector3(90, 0, 0);
		swipe.bigMapView = mapCam.AddComponent<Camera>();
		swipe.bigMapView.orthographicSize = 50;
		// Culling mask 2 is layer 1 only.
		swipe.bigMapView.cullingMask = 2;
		mapCam.AddComponent<FollowDinoCam>().Target = arrow;
		// A second map camera, child of the first, with size 50 and all layers.
		swipe.bigMap2View = Cam(mapCam, "MapCamera2", 50);
		// Reference cameras made inactive at the root: size 300 with every layer, and size 50 with
		// layer 1 only.
		gps.RefMiniMap1 = Cam(null, "RefMiniMap1", 300, -1, false).gameObject;
		gps.RefMiniMap2 = Cam(null, "RefMiniMap2", 50, 2, false).gameObject;

		GameObject sounds = Make("Sounds");
		col.Sound_HumanSmash = Snd(sounds, "Sound_HumanSmash");
		col.Sound_Finish = Snd(sounds, "Sound_Finish");
		col.Sound_Hits = Snd(sounds, "Sound_Hits");
		col.Sound_Human = Snd(sounds, "Sound_Human");
		col.Sound_Car = Snd(sounds, "Sound_Car");
		col.Sound_Tree = Enumerable.Range(1, 3).Select(i => Snd(sounds, "TreeSound" + i)).ToArray();
		play.Sound_TimeUp = Snd(sounds, "Sound_TimeUp");
		play.Sound_LevelComp = Snd(sounds, "Sound_LevelComp");
		play.Sound_LevelComp2 = Snd(sounds, "Sound_LevelComp2");
		play.Sound_LevelFail = Snd(sounds, "Sound_LevelFail");
		play.Sound_LevelFail2 = Snd(sounds, "Sound_LevelFail2");

		// The "+N" popups: two inactive templates that Text_Up clones at a hit.
		Text_Up textUp = Make("TextUp").AddComponent<Text_Up>();
		GameObject[] plus = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			plus[i] = Make("PlusText" + (i + 1), textUp.gameObject, active: false);
			plus[i].AddComponent<GUIText>().text = "+0";
			TextUPtween tween = plus[i].AddComponent<TextUPtween>();
			// The first template is flagged Is_Pos1 and the second Is_Pos2.
			tween.Is_Pos1 = i == 0;
			tween.Is_Pos2 = i == 1;
		}
		textUp.MainText = plus[0];
		textUp.MainText2 = plus[1];

		GameObject gui = Make("GameGUI");
		GUIFixerArray fix = gui.AddComponent<GUIFixerArray>();
		GUIText done = Add<GUIText>(gui, "TargetDone");
		done.text = "Targets";
		play.Text_TargetDone = done;
		fix.Texts = new[] { done };
		// GUIFixerArray gets one text, one placed texture and one full-screen texture.
		fix.MyGUITextures = new[] { Tex(gui, "MapFrame", 256, 256, 0.8f, 0.7f) };
		fix.FullScreenTex = new[] { Tex(gui, "Vignette", 1280, 800) };

		// The dino is passed so each cow's RoamAnim1 holds it as Dinos.
		Town(dino);
	}

	/// <summary>The small town: enough of each goal's kind for levels 1 to 3, with what DinoCollider switches on each.</summary>
	static void Town(GameObject dino)
	{
		GameObject town = Make("Town");
		// Every thing is a child of Town at (x, 0, z) with the given tag.
		Func<string, string, float, float, GameObject> thing = (name, tag, x, z) => { GameObject g = Make(name, town, x, 0, z); g.tag = tag; return g; };
		// Trees at x -30, -20, -10 and 0; the first three are Tree_Palm and the fourth Tree_Big.
		for (int i = 1; i <= 4; i++) thing("Tree" + i, i < 4 ? "Tree_Palm" : "Tree_Big", -40 + 10 * i, 20);
		for (int i = 1; i <= 2; i++)
		{
			// Each car has an inactive Wreck child.
			GameObject car = Kids(thing("Car" + i, "Vehicle", 20 * i, 40), "-Wreck");
			car.AddComponent<hoMove>();
			car.AddComponent<NavMeshAgent>();
			car.AddComponent<NaviMeshManager>();
		}
		for (int i = 1; i <= 3; i++)
		{
			GameObject person = thing("Person" + i, "People", -30 + 10 * i, -20);
			// Each person is turned 90 degrees about y; only Person1 gets Testanim.
			person.transform.localEulerAngles = new Vector3(0, 90, 0);
			person.AddComponent<Animator>();
			person.AddComponent<PeopleRunning>();
			if (i == 1) person.AddComponent<Testanim>();
		}
		for (int i = 1; i <= 3; i++) thing("Lamp" + i, "StreetLight", -40, 10 * i);
		for (int i = 1; i <= 2; i++) thing("Hydrant" + i, "Hydrant", 40, 10 * i);
		// Dumpsters and electric boxes start with Whole active and Broken inactive.
		for (int i = 1; i <= 2; i++) Kids(thing("Dumpster" + i, "Dumpster", -20 * i, 60), "-Broken", "Whole");
		for (int i = 1; i <= 2; i++) Kids(thing("EBox" + i, "Electric_Boxes", 20 * i, 60), "-Broken", "Whole");
		for (int i = 1; i <= 2; i++)
		{
			// Cows at x 50 and 100, z 50.
			GameObject cow = thing("Cow" + i, "Cow", 50 * i, 50);
			cow.AddComponent<AudioSource>().clip = new AudioClip { name = "Moo" };
			RoamAnim1 roam = cow.AddComponent<RoamAnim1>();
			// Animal1 carries the Animation, with Alive active and Dead inactive.
			roam.Animal1 = Kids(Make("Animal1", cow), "Alive", "-Dead");
			roam.Animal1.AddComponent<Animation>();
			roam.Animal1Speed = 3;
			roam.Dinos = dino;
			roam.DistanceToFind = 80;
		}
		thing("Bench1", "Bench", 0, -40);
		thing("House1", "House", 0, 80);
	}
}
