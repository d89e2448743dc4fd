// The host's scenes, built in code as the Unity editor would have saved them: only the objects
// the game's scripts look up or bind, under the names their Find calls use. Buttons are named
// after the call they make and wired as persistent listeners; prefabs are registered with
// Resources. Art is blank placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Build index order: 0 is loaded at boot, and 2 and 3 both build a race.
	/// </summary>
	public static readonly string[] names = { "SignUp", "MainMenu", "DirtTrack", "AsphaltTrack" };

	static Sprite[] avatars;

	public static void Build(int index)
	{
		// Rebuilt on every scene build. Four avatars, indexes 0 to 3, matched against PlayerPrefs
		// "playerAvatar".
		avatars = Enumerable.Range(0, 4).Select(i => Spr("avatar" + i)).ToArray();
		switch (index)
		{
			case 0:
				SignUp();
				break;
			case 1:
				MainMenu();
				break;
			// Any index above 1 builds a race, not only 2 and 3.
			default:
				Race();
				break;
		}
	}

	// ---- helpers ----

	static GameObject Obj(string name, Transform parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null)
			g.transform.SetParent(parent);
		g.SetActive(active);
		return g;
	}

	/// <summary>An object the player sees: an image of a placeholder sprite of its name.</summary>
	static GameObject Pic(string name, Transform parent = null, bool active = true)
	{
		GameObject g = Obj(name, parent, active);
		// The sprite takes the lower-cased object name, e.g. "Loading Screen" gives "loading
		// screen".
		Add<Image>(g).sprite = Spr(name.ToLower());
		return g;
	}

	static T Add<T>(GameObject g) where T : Component
	{
		return g.AddComponent<T>();
	}

	static Text Txt(string name, Transform parent, string text = "")
	{
		Text t = Add<Text>(Obj(name, parent));
		t.text = text;
		return t;
	}

	static Image Img(string name, Transform parent, Sprite sprite = null)
	{
		Image i = Add<Image>(Obj(name, parent));
		i.sprite = sprite;
		return i;
	}

	/// <summary>A button named after its call; more calls may be added to its onClick.</summary>
	static Button Btn(string name, Transform parent, Object target, string method, params object[] args)
	{
		Button b = Add<Button>(Obj(name, parent));
		// The args are stored with the listener and passed on each click.
		b.onClick.AddPersistentListener(target, method, args);
		return b;
	}

	static Sprite Spr(string name)
	{
		return new Sprite { name = name };
	}

	static void Set(object target, string field, object value)
	{
		// The field must be a public instance field of that exact name; otherwise GetField gives
		// null and this throws.
		target.GetType().GetField(field).SetValue(target, value);
	}

	// ---- scene 0: sign-up, with the objects kept for the whole run ----

	static void SignUp()
	{
		// Built only in scene 0. These scripts call DontDestroyOnLoad in Awake, so they survive
		// later loads.
		StoreScriptHandler store = Add<StoreScriptHandler>(Obj("StoreScriptHandler"));
		// costOfProduct slot 5 (300 coins) prices every paint. Ticket slots 2 to 6 price textures
		// 0 to 4 at 1 to 5 tickets.
		store.costOfProduct = new[] { 0, 0, 0, 0, 0, 300 };
		store.costOfProductTickets = new[] { 0, 0, 1, 2, 3, 4, 5 };
		// One array object is shared by all five trucks, so changing one truck's price changes
		// them all.
		store.costOfUpgradesTruck1_Rims = store.costOfUpgradesTruck2_Rims = store.costOfUpgradesTruck3_Rims =
			store.costOfUpgradesTruck4_Rims = store.costOfUpgradesTruck5_Rims = new[] { 0, 150, 200, 250 };
		store.costOfUpgradesTruck1_Tires = store.costOfUpgradesTruck2_Tires = store.costOfUpgradesTruck3_Tires =
			store.costOfUpgradesTruck4_Tires = store.costOfUpgradesTruck5_Tires = new[] { 0, 100, 200, 300 };
		// 100 coins for a loss (index 0), 500 for a win (index 1).
		store.rewardOfLevel = new[] { 100, 500 };

		AdsManager ads = Add<AdsManager>(Obj("AdsManager"));
		ads.moreAppsUrl = "https://example.com/more-apps";
		ads.privacyPolicyUrl = "https://example.com/privacy-policy";
		Add<LeaderBoardHandler>(Obj("LeaderBoardHandler"));

		SignUpPlayer signUp = Add<SignUpPlayer>(Obj("Sign Up"));
		Transform canvas = signUp.transform;
		signUp.playerNameField = Add<InputField>(Obj("NameField", canvas));
		signUp.playerAgeField = Add<InputField>(Obj("AgeField", canvas));
		signUp.continueButton = Btn("continueNextScene", canvas, signUp, "continueNextScene").gameObject;
		signUp.continueButton.SetActive(false);
		signUp.loadingScreen = Pic("Loading Screen", canvas, false);
	}

	// ---- scene 1: main menu, level selection, truck selection with the garage ----

	static void MainMenu()
	{
		Transform canvas = Obj("Canvas").transform;
		MainMenuScriptHandler menu = Add<MainMenuScriptHandler>(Obj("MainMenuScript_Handler"));
		menu.loadingImage = Pic("Loading Image", canvas);
		menu.loadingDelayTime = 2;
		menu.playerAvatars = avatars;

		SoundManager sound = Add<SoundManager>(Obj("Sound Manager"));
		sound.sfxSource = Add<AudioSource>(sound.gameObject);
		sound.buttonClickClip = new AudioClip { name = "button click" };
		menu._SoundManager = sound;

		menu.mainMenu = Obj("Main Menu", canvas, false);
		Transform m = menu.mainMenu.transform;
		menu.signedInAs = Txt("Signed In As", m);
		menu.playerAvatar = Img("Player Avatar", m);
		// Order matters: buttons[7] and buttons[8] must stay SoundToggle and musicToggle, which
		// get the toggle images below.
		string[] calls = { "playDirtTrack", "playAsphaltTrack", "showSelectionScene", "loadLeaderBoardUI", "moreAppsButtonClicked", "PP", "rateUsApp", "SoundToggle", "musicToggle" };
		Button[] buttons = calls.Select(call => Btn(call, m, menu, call)).ToArray();
		foreach (Button b in buttons)
			b.onClick.AddPersistentListener(menu, "PlayButtonClickSound");
		menu.soundOn = Spr("sound on");
		menu.SoundOff = Spr("sound off");
		menu.musicOn = Spr("music on");
		menu.musicOff = Spr("music off");
		menu.soundButton = Add<Image>(buttons[7].gameObject);
		menu.soundButton.sprite = menu.soundOn;
		menu.musicButton = Add<Image>(buttons[8].gameObject);
		menu.musicButton.sprite = menu.musicOn;

		SetPlayerAvatar avatar = Add<SetPlayerAvatar>(Obj("Avatar Selection", m));
		avatar.checkMarks = new GameObject[avatars.Length];
		for (int i = 0; i < avatars.Length; i++)
		{
			Btn("setPlayerAvatar" + i, avatar.transform, avatar, "setPlayerAvatar", i);
			// Only the check mark of the saved avatar starts active; with nothing saved, that is
			// avatar 0.
			avatar.checkMarks[i] = Pic("CheckMark" + i, avatar.transform, i == PlayerPrefs.GetInt("playerAvatar", 0));
		}

		menu.levelSelection = Obj("Level Selection", canvas, false);
		menu.levelsParent = Obj("Levels", menu.levelSelection.transform);
		// Button names get the index appended: selectLevelDirt0, selectLevelAsphalt1,
		// selectLevelDirt2, selectLevelAsphalt3. Each passes its index.
		string[] levels = { "selectLevelDirt", "selectLevelAsphalt", "selectLevelDirt", "selectLevelAsphalt" };
		for (int i = 0; i < levels.Length; i++)
			Pic("Lock", Btn(levels[i] + i, menu.levelsParent.transform, menu, levels[i], i).transform, i >= 2);
		// Shares its name with the garage's back button, so "click" finds whichever one is active.
		Btn("backFromLevelSelection", menu.levelSelection.transform, menu, "backFromLevelSelection");

		menu.matchMaking = Obj("Match Making", canvas, false);
		MatchingMakingAnimationHandler match = Add<MatchingMakingAnimationHandler>(menu.matchMaking);
		match.playerName = Txt("Player Name", match.transform);
		match.playerImage = Img("Player Image", match.transform);
		match.npcName = Txt("Opponent Name", match.transform);
		match.npcImage = Img("Opponent Image", match.transform);
		match.matchLoading = Txt("Match Loading", match.transform);
		match.npcImages = Enumerable.Range(0, 6).Select(i => Spr("opponent" + i)).ToArray();

		menu.selectionScene = Obj("Selection Scene", canvas, false);
		Transform sel = menu.selectionScene.transform;
		menu.upgrations = Obj("Upgrades", sel);
		menu.buy = Obj("Buy", sel);
		menu.header = Obj("Header", sel);
		menu.upgradeHeader = Obj("Upgrade Header", sel, false);
		menu.newTrucks = Obj("New Trucks", sel);
		Btn("showLevelSelection", sel, menu, "showLevelSelection");
		menu.coinsTexts = new[] { Txt("Menu Coins", m), Txt("Garage Coins", sel) };
		menu.ticketTexts = new[] { Txt("Menu Tickets", m), Txt("Garage Tickets", sel) };
		menu.ssh = Add<SelectionStoreHandler>(menu.selectionScene);
		Garage(menu, sel);
	}

	static void Garage(MainMenuScriptHandler menu, Transform sel)
	{
		SelectionStoreHandler ssh = menu.ssh;
		StoreHandler store = Add<StoreHandler>(Obj("Store Handler", sel));
		store.ssh = ssh;
		store.backbtn = Btn("backFromLevelSelection", sel, menu, "backFromLevelSelection").gameObject;
		// The left arrow starts hidden and the right one shown, matching currentSelected 0, the
		// first truck.
		ssh.leftButton = Obj("Left Arrow", sel, false);
		ssh.rightButton = Obj("Right Arrow", sel);
		ssh.buyPlayer = Obj("Buy Player", menu.buy.transform);
		ssh.selectPlayer = Obj("Select Player", menu.buy.transform, false);
		ssh.UpgradesTextImage = Obj("Upgrades Price", sel, false);
		Add<Image>(ssh.UpgradesTextImage);
		ssh.UpgradesText = Txt("Price", ssh.UpgradesTextImage.transform);
		ssh.CoinsImg = Spr("coins");
		ssh.Ticketimg = Spr("tickets");
		ssh.notEnoughCoins = Pic("Not Enough Coins", sel, false);
		ssh.notEnoughTickets = Pic("Not Enough Tickets", sel, false);

		Transform tabs = menu.upgrations.transform;
		store.ColorBtnScene = Btn("GotoColorSelection", tabs, store, "GotoColorSelection");
		store.TextureBtnScene = Btn("GotoTextureSelection", tabs, store, "GotoTextureSelection");
		store.RimbtnScene = Btn("GotoRimsSelection", tabs, store, "GotoRimsSelection");
		store.WheelBtnScene = Btn("GotoTyreSelection", tabs, store, "GotoTyreSelection");
		// One glow per tab; tab i also calls GlowManager(i).
		store.Glows = new GameObject[4];
		Button[] tabButtons = { store.ColorBtnScene, store.TextureBtnScene, store.RimbtnScene, store.WheelBtnScene };
		for (int i = 0; i < tabButtons.Length; i++)
		{
			tabButtons[i].onClick.AddPersistentListener(store, "GlowManager", i);
			store.Glows[i] = Pic("Glow" + i, tabButtons[i].transform);
		}
		Btn("CarSelection", sel, store, "CarSelection");
		store.BuyBtnUpgradeScene = Btn("BuyBtnColors", sel, store, "BuyBtnColors").gameObject;
		store.BuyBtnTextureScene = Btn("BuybtnTextures", sel, store, "BuybtnTextures").gameObject;
		store.BuybtnRimsScene = Btn("BuyRims", sel, store, "BuyRims").gameObject;
		store.BuybtnTyreScene = Btn("BuyTyres", sel, store, "BuyTyres").gameObject;
		foreach (GameObject b in new[] { store.BuyBtnUpgradeScene, store.BuyBtnTextureScene, store.BuybtnRimsScene, store.BuybtnTyreScene })
			b.SetActive(false);

		ssh.TruckColors = new GameObject[5];
		ssh.TruckTextures = new GameObject[5];
		ssh.TruckRims = new GameObject[5];
		ssh.TruckTyres = new GameObject[5];
		Transform trucks = Obj("Trucks", sel).transform;
		// Trucks are numbered 1 to 5 in names and fields, but 0 to 4 in the ssh arrays.
		for (int t = 1; t <= 5; t++)
		{
			// Seven colours and five textures per truck. They reach StoreHandler through fields
			// named colorTruckN and textureTruckN.
			Texture[] colors = Enumerable.Range(0, 7).Select(i => new Texture { name = "Truck" + t + " Color" + i }).ToArray();
			Set(store, "colorTruck" + t, colors);
			Set(store, "textureTruck" + t, Enumerable.Range(0, 5).Select(i => new Texture { name = "Truck" + t + " Texture" + i }).ToArray());
			// The body material starts showing colour 0.
			Set(store, "Truck" + t + "Body", new Material { name = "Truck" + t + " Body", mainTexture = colors[0] });
			ssh.TruckColors[t - 1] = ItemPanel("Truck" + t + " Colors", sel, store, "Truck" + t + "ColorBtns", "Truck" + t + "Color", "Truck" + t + "Color", 7);
			ssh.TruckTextures[t - 1] = ItemPanel("Truck" + t + " Textures", sel, store, "Truck" + t + "TextureBtns", "Truck" + t + "Texture", "Truck" + t + "Texture", 5);
			// The rim and tyre buttons are named TruckRims0 to 3 and TruckTyres0 to 3 for every
			// truck. Panels start inactive, so "click" reaches the active panel's button.
			ssh.TruckRims[t - 1] = ItemPanel("Truck" + t + " Rims", sel, store, "Truck" + t + "RimBtn", "TruckRims", "TruckRims", 4);
			ssh.TruckTyres[t - 1] = ItemPanel("Truck" + t + " Tyres", sel, store, "Truck" + t + "TyreBtn", "TruckTyres", "TruckTyres", 4);
			GameObject[] variations;
			// Only Truck1 starts visible.
			Truck("Truck" + t, trucks, out variations).SetActive(t == 1);
			Set(store, "truck" + t + "TireVariations", variations);
		}
	}

	/// <summary>A section panel of item buttons; child 2 of each is its lock.</summary>
	static GameObject ItemPanel(string name, Transform parent, StoreHandler store, string field, string buttonName, string call, int count)
	{
		GameObject panel = Obj(name, parent, false);
		GameObject[] buttons = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			buttons[i] = Btn(buttonName + i, panel.transform, store, call, i).gameObject;
			Obj("Icon", buttons[i].transform);
			Obj("Frame", buttons[i].transform);
			// Made third, so it stays child 2 as the summary requires; inserting a child before it
			// moves the lock.
			Pic("Lock", buttons[i].transform);
		}
		Set(store, field, buttons);
		return panel;
	}

	/// <summary>A truck body with its car controller, four wheel colliders (grounded) and four
	/// tyre variations, each with four wheels carrying four rims; variation 0 and rim 0 show.</summary>
	static GameObject Truck(string name, Transform parent, out GameObject[] variations)
	{
		GameObject root = Obj(name, parent);
		RCC_CarControllerV3 car = Add<RCC_CarControllerV3>(root);
		Transform colliders = Obj("Wheel Colliders", root.transform).transform;
		RCC_WheelCollider[] wheels = new[] { "FL", "FR", "RL", "RR" }.Select(w =>
		{
			GameObject g = Obj(w + " Collider", colliders);
			// Trucks start grounded; the host's wheels command changes this.
			Add<WheelCollider>(g).isGrounded = true;
			return Add<RCC_WheelCollider>(g);
		}).ToArray();
		// The wheels array order is FL, FR, RL, RR.
		car.FrontLeftWheelCollider = wheels[0];
		car.FrontRightWheelCollider = wheels[1];
		car.RearLeftWheelCollider = wheels[2];
		car.RearRightWheelCollider = wheels[3];

		Transform tires = Obj("Tires", root.transform).transform;
		variations = new GameObject[4];
		for (int v = 0; v < variations.Length; v++)
		{
			variations[v] = Obj(name + " Tyre" + v, tires, v == 0);
			OnEnableAssignRef r = Add<OnEnableAssignRef>(variations[v]);
			r.FL = Wheel("FL", variations[v].transform, out r.fLRims);
			r.FR = Wheel("FR", variations[v].transform, out r.frRims);
			r.RL = Wheel("RL", variations[v].transform, out r.rLRims);
			r.RR = Wheel("RR", variations[v].transform, out r.rRRims);
		}
		return root;
	}

	static Transform Wheel(string name, Transform parent, out GameObject[] rims)
	{
		GameObject wheel = Obj(name, parent);
		Add<MeshRenderer>(wheel);
		// Rim 0 is the only rim active at the start.
		rims = Enumerable.Range(0, 4).Select(i => Obj("Rim" + i, wheel.transform, i == 0)).ToArray();
		return wheel.transform;
	}

	// ---- scenes 2 and 3: the dirt and asphalt races ----

	static void Race()
	{
		GameObject ragdoll = Obj("Ragdoll");
		Engine.Prefab(ragdoll);
		GameObject bot = Bot();
		// Five player truck prefabs, all racing the one shared bot.
		GameObject[] trucks = Enumerable.Range(1, 5).Select(t => RaceTruck(t, bot, ragdoll)).ToArray();

		Obj("GameplayScript_Handler");
		Pic("Loading Image");
		Add<RCC_SceneManager>(Obj("RCC Scene Manager"));
		Add<RCC_Camera>(Obj("RCC Camera"));
		GameObject first = Obj("Photon Spawn Point");
		// The spawn points sit 6 apart in x, both at z 10.
		first.transform.position = new Vector3(0, 0.5f, 10);
		GameObject second = Obj("Photon Spawn Point player2");
		second.transform.position = new Vector3(6, 0.5f, 10);

		PlayerSpawnerHandler spawner = Add<PlayerSpawnerHandler>(Obj("Spawn Players"));
		spawner.players = trucks;
		spawner.player1SpawnLocation = first.transform;
		spawner.player2SpawnLocation = second.transform;
		PhotonEventHandler photon = Add<PhotonEventHandler>(Obj("Photon Event Handler"));
		// spawnedPlayers runs when the room is created.
		photon.roomCreated.AddPersistentListener(spawner, "spawnedPlayers");

		GameObject stopWatch = Obj("Stop Watch");
		Add<Animator>(stopWatch).enabled = false;
		GameObject timer = Obj("Stop Watch Timer", stopWatch.transform);
		Add<Text>(timer);
		Add<StopWatchTimerHandler>(timer);

		RaceLightsHandler lights = Add<RaceLightsHandler>(Obj("RaceEventsLights"));
		lights.yellow = Pic("Yellow Light", lights.transform, false);
		lights.orange = Pic("Orange Light", lights.transform, false);
		lights.green = Pic("Green Light", lights.transform, false);
		lights.moveCamPos = Obj("Start Camera", Obj("Start Camera Rig").transform, false);
		MoveCameraPerPosition move = Add<MoveCameraPerPosition>(lights.moveCamPos);
		move.location1 = new Vector3(-8, 0, 4);
		move.location2 = new Vector3(8, 0, 16);
		Add<AudioSource>(lights.moveCamPos).clip = new AudioClip { name = "camera swoosh" };
		Add<OnCameraDisable>(lights.moveCamPos);

		Transform controls = Obj("RCCCanvasPhoton").transform;
		Obj("Pause", controls);
		Obj("Speedometer", controls);
		Pic("Controls", controls, false);
		Add<AudioSource>(Obj("GamePlay Music")).clip = new AudioClip { name = "gameplay music" };

		GameObject finish = Obj("FinishLine");
		finish.tag = "RaceCompleteTrigger";
		Add<Collider>(finish);
		// Entering the finish turns on the fireworks, a root object that starts inactive.
		Add<RaceCompleteEventHandler>(finish).triggerEnter.AddPersistentListener(Pic("Finish Fireworks", null, false), "SetActive", true);
		GameObject terrain = Obj("Terrain");
		Add<Collider>(terrain);
		Add<Terrain>(terrain);
		GameObject zone = Obj("DustZone");
		Add<Collider>(zone);
		ParticleDetectorHandler detector = Add<ParticleDetectorHandler>(zone);
		detector.particle1 = Pic("Zone Dust Left", zone.transform, false);
		detector.particle2 = Pic("Zone Dust Right", zone.transform, false);
	}

	/// <summary>The player's truck prefab "Trucks/TruckN": a truck with the race scripts and its
	/// own result screens.</summary>
	static GameObject RaceTruck(int t, GameObject bot, GameObject ragdoll)
	{
		GameObject[] variations;
		GameObject truck = Truck("Truck" + t, null, out variations);
		truck.tag = "Player";
		Add<Rigidbody>(truck);
		Add<Collider>(truck);
		Add<PhotonView>(truck);
		Add<RCC_PhotonNetwork>(truck);
		Add<TruckTyre_RimSelected>(truck).tires = variations;
		Add<CheckTireCollisionHandler>(truck);
		GameObject dust = Obj("Dust", truck.transform);
		Add<ParticlesEnabler>(truck).dustStorm = Add<ParticleSystem>(dust);
		RagdollSpawner spawner = Add<RagdollSpawner>(truck);
		spawner.Myplayer = Obj("Driver", truck.transform);
		spawner.RagDoll = ragdoll;

		RaceStatusHandler race = Add<RaceStatusHandler>(truck);
		// The bot here is the prefab itself, not a spawned copy.
		race.bots = new[] { bot };
		LevelCompleteStatus complete = Add<LevelCompleteStatus>(truck);
		LevelFailStatus fail = Add<LevelFailStatus>(truck);
		Transform ui = Obj("Race UI", truck.transform).transform;
		race.levelComplete = Pic("Level Complete", ui, false);
		race.levelFailed = Pic("Level Failed", ui, false);
		GameObject timeCanvas = Obj("Time Canvas", ui, false);
		GameObject current = Obj("Current Time", timeCanvas.transform, false);
		Txt("Time", Obj("Current Time Panel", current.transform).transform);
		GameObject best = Obj("Best Time", timeCanvas.transform, false);
		Txt("Time", Obj("Best Time Panel", best.transform).transform);
		GameObject buttons = Obj("Offline Buttons", ui, false);
		Btn("callHome", buttons.transform, race, "callHome");
		Btn("callRetry", buttons.transform, race, "callRetry");

		// Win and loss screens share one time canvas, time panels, buttons and avatar list.
		complete.timeCanvas = fail.timeCanvas = timeCanvas;
		complete.currentTime = fail.currentTime = current;
		complete.bestTime = fail.bestTime = best;
		complete.offlineButtons = fail.offlineButtons = buttons;
		complete.profilesImages = fail.profilesImages = avatars;
		Transform win = race.levelComplete.transform, loss = race.levelFailed.transform;
		complete.profileImage = Img("Winner Avatar", win);
		complete.playerName = Txt("Winner Name", win);
		complete.totalCoinsEarned = Txt("Win Coins", win);
		complete.totalTicketsEarned = Txt("Win Tickets", win);
		fail.profileImage = Img("Loser Avatar", loss);
		fail.playerName = Txt("Loser Name", loss);
		fail.totalCoinsEarned = Txt("Loss Coins", loss);
		fail.totalTicketsEarned = Txt("Loss Tickets", loss);
		fail.FailedManyTimes = Pic("Failed Many Times", loss, false);

		// Registered under "Trucks/TruckN", the path it is loaded by.
		Engine.Prefab(truck, "Trucks/" + truck.name);
		return truck;
	}

	/// <summary>The bot prefab: a truck driven by a disabled AI controller.</summary>
	static GameObject Bot()
	{
		GameObject[] variations;
		GameObject bot = Truck("Bot", null, out variations);
		Add<Rigidbody>(bot);
		Add<Collider>(bot);
		Add<RCC_AICarController>(bot).enabled = false;
		// The bot gets result scripts with none of their screens set.
		Add<RaceStatusHandler>(bot).isBot = true;
		Add<LevelCompleteStatus>(bot);
		Add<LevelFailStatus>(bot);
		Engine.Prefab(bot);
		return bot;
	}
}
