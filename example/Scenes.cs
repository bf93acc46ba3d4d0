/*
 * Builds every scene in code: Register adds one build action per scene name to EngineHost, and
 * when a scene loads, its action creates the objects, adds the scripts and wires their public
 * fields and button listeners. The helpers Make, UI, Label, Picture, Tap and Hold create objects
 * under a parent at a local position, and each scene builder composes them. Register's order fixes
 * the build index: Splash is 0, menu2 1, and Scene1 to Scene25 are 7 to 31. Mission builds the
 * same course for all 25 mission scenes, varying only the objective time.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code, as Unity would load it: the objects that the scripts' fields and
/// look-ups need, joined as shared/scenes.md says. Art is blank.
/// </summary>
public static class Scenes
{
	// The time each mission's objective gives, in Missions' order.
	static readonly int[] GameTimes = { 60, 90, 120, 120, 120, 60, 90, 120, 150, 150, 60, 90, 120, 150, 150, 60, 90, 120, 150, 180, 60, 90, 120, 150, 180 };

	/// <summary>
	/// Begin calls Register on every run; the flag keeps scenes from being added twice, since
	/// AddScene only appends.
	/// </summary>
	static bool registered;

	public static void Register()
	{
		if (registered)
		{
			return;
		}
		registered = true;
		EngineHost.AddScene("Splash", Splash);
		EngineHost.AddScene("menu2", () =>
		{
			MainCamera();
			Make("Loader").AddComponent<Loader>();
		});
		EngineHost.AddScene("MenuFinal", MenuFinal);
		EngineHost.AddScene("store", Store);
		EngineHost.AddScene("Missions", MissionSelect);
		EngineHost.AddScene("Levels", LevelSelect);
		EngineHost.AddScene("Tutorial", Tutorial);
		for (int n = 1; n <= 25; n++)
		{
			// The copy is needed: a for loop shares one n across iterations, so a lambda capturing
			// n would see 26 when the scene loads and index past the array.
			int gameTime = GameTimes[n - 1];
			EngineHost.AddScene("Scene" + n, () => Mission(gameTime));
		}
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		GameObject go = new GameObject(name);
		Place(go, parent, x, y, z, active);
		return go;
	}

	static GameObject UI(string name, GameObject parent, float x = 0, float y = 0, bool active = true)
	{
		GameObject go = new GameObject(name, typeof(RectTransform));
		Place(go, parent, x, y, 0, active);
		return go;
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y and z are relative to the parent; activity
	/// is set last.
	/// </summary>
	static void Place(GameObject go, GameObject parent, float x, float y, float z, bool active)
	{
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		go.transform.localPosition = new Vector3(x, y, z);
		go.SetActive(active);
	}

	static Text Label(string name, GameObject parent)
	{
		return UI(name, parent).AddComponent<Text>();
	}

	static Image Picture(string name, GameObject parent, bool active = true)
	{
		return UI(name, parent, 0, 0, active).AddComponent<Image>();
	}

	static Button Tap(string name, GameObject parent, UnityAction click, bool active = true)
	{
		Button button = UI(name, parent, 0, 0, active).AddComponent<Button>();
		// A null click gives a button with no onClick listener, as Hold and the Locked button use.
		if (click != null)
		{
			button.onClick.AddListener(click);
		}
		return button;
	}

	static Button Hold(string name, GameObject parent, UnityAction down, UnityAction up)
	{
		Button button = Tap(name, parent, null);
		// Host's press and release commands invoke these pointer events.
		button.onPointerDown.AddListener(down);
		button.onPointerUp.AddListener(up);
		return button;
	}

	static AudioClip Clip()
	{
		// AudioClip.Create with 88200 samples at 44100 Hz in one channel gives a two-second silent
		// clip.
		return AudioClip.Create("blank", 88200, 1, 44100, false);
	}

	static AudioSource Source(GameObject go)
	{
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = Clip();
		return source;
	}

	static GameObject[] Models(GameObject parent, string prefix, int count = 11)
	{
		GameObject[] models = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// Models start inactive and are numbered from 1: count 11 with prefix "Jet" gives Jet1
			// to Jet11.
			models[i] = Make(prefix + (i + 1), parent, 0, 0, 0, false);
		}
		return models;
	}

	static Camera MainCamera(float x = 0, float y = 0, float z = 0)
	{
		GameObject go = Make("Main Camera", null, x, y, z);
		// The MainCamera tag lets tag look-ups of the main camera find this object.
		go.tag = "MainCamera";
		return go.AddComponent<Camera>();
	}

	static BoxCollider Box(GameObject go, float x, float y, float z)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(x, y, z);
		return box;
	}

	static void Splash()
	{
		MainCamera().gameObject.AddComponent<AspectUtility>();
		// The loading bar is its own root object; only its Transform is handed to Splash.
		Make("Splash").AddComponent<Splash>().bar = Make("Bar").transform;
	}

	static void MenuFinal()
	{
		Camera camera = MainCamera(0, 5, -20);
		GameObject shown = Make("heliselector");
		shown.AddComponent<heliselector>().helis = Models(shown, "Jet");
		camRot view = camera.gameObject.AddComponent<camRot>();
		view.target = shown.transform;
		// Awake still runs when the scene loads, but OnEnable does not until it is enabled.
		view.enabled = false;
		GameObject canvas = UI("Canvas", null);
		GameObject menuObject = Make("Menu");
		menu mainMenu = menuObject.AddComponent<menu>();
		SceneLoader loader = menuObject.AddComponent<SceneLoader>();
		ShowCase showCase = Make("ShowCase").AddComponent<ShowCase>();
		// Play goes through menu.Load, while Levels and Tutorial go through the SceneLoader on the
		// same object.
		showCase.Play = Tap("Play", canvas, () => mainMenu.Load("store")).gameObject;
		showCase.Nextb = Tap("Levels", canvas, () => loader.Load("Levels")).gameObject;
		showCase.Previousb = Tap("Tutorial", canvas, () => loader.Load("Tutorial")).gameObject;
		Tap("View", canvas, showCase.changeView);
		GameObject sounds = Make("Sounds");
		Source(sounds);
		sounds.AddComponent<SoundController>();
		GameObject unused = Make("Unused");
		unused.AddComponent<Reset>();
		unused.AddComponent<NewBehaviourScript>();
	}

	static void Store()
	{
		MainCamera();
		GameObject canvas = UI("Canvas", null);
		GameObject storeObject = Make("Store");
		StoreController store = storeObject.AddComponent<StoreController>();
		SceneLoader loader = storeObject.AddComponent<SceneLoader>();
		store.helis = Models(storeObject, "Jet");
		// Ships go under the store object, bars under the canvas, both 11 long by Models' default.
		store.Bars = Models(canvas, "Bar");
		store.dollartext = Label("Cash", canvas);
		store.JetName = Label("JetName", canvas);
		store.jetPrice = Label("JetPrice", canvas);
		store.NextButton = Tap("Next", canvas, store.next).gameObject;
		store.PreviousButton = Tap("Previous", canvas, store.previous).gameObject;
		store.buy = Tap("Buy", canvas, store.Buy).gameObject;
		store.play = Tap("Play", canvas, () => store.Play("Missions")).gameObject;
		store.backButton = Tap("Back", canvas, () => loader.Load("MenuFinal")).gameObject;
		// Built inactive, with its Close button as a child, so the whole bundle shows or hides
		// together.
		store.PurchaseBundle = UI("PurchaseBundle", canvas, 0, 0, false);
		Tap("Close", store.PurchaseBundle, store.ClosePurchaseBundle);
		store.price = UI("Price", canvas);
		store.dollarImage = Picture("DollarImage", canvas).gameObject;
		store.ButtonClick = Clip();
		store.warning = Clip();
	}

	static void MissionSelect()
	{
		MainCamera();
		GameObject canvas = UI("Canvas", null);
		Missions missions = Make("Missions").AddComponent<Missions>();
		missions.selectionRings = Models(canvas, "Ring", 25);
		// Message holds 25 null strings and Levels 10 slots, filled in the loop below.
		missions.Message = new string[25];
		missions.Levels = new GameObject[10];
		for (int n = 1; n <= 25; n++)
		{
			// Per-iteration copy, for the same reason as gameTime in Register.
			int mission = n;
			// Mission buttons 6 to 10 start inactive, the others active; only buttons 1 to 10 go
			// into Levels, at n - 1: Mission7 is inactive and sits in Levels[6].
			GameObject button = Tap("Mission" + n, canvas, () => missions.MissionSelection(mission), n <= 5 || n > 10).gameObject;
			if (n <= 10)
			{
				missions.Levels[n - 1] = button;
			}
		}
		missions.nextButton = Tap("Next", canvas, missions.nextLevel).gameObject;
		missions.lockedButton = Tap("Locked", canvas, null, false).gameObject;
		Tap("Back", canvas, missions.back);
		missions.MissionDescription = Label("Description", canvas);
		missions.LoadingCanvas = UI("LoadingCanvas", canvas, 0, 0, false);
		missions.loadingBar = Picture("LoadingBar", missions.LoadingCanvas);
		missions.objslid = UI("Pages", canvas).AddComponent<Slider>();
		missions.objslid.onValueChanged.AddListener(missions.Slider_Changed);
		GameObject music = Make("Music");
		music.tag = "music";
		Source(music);
		music.AddComponent<MusicController>();
		// MakePrefab drops Music and its children from the live object list, so it is a template
		// held only through missions.music; the tag is set first so copies carry it.
		EngineHost.MakePrefab(music);
		missions.music = music;
		missions.ButtonClick = Clip();
		missions.typeSound1 = Clip();
	}

	static void LevelSelect()
	{
		MainCamera();
		GameObject canvas = UI("Canvas", null);
		GameObject levelsObject = Make("Levels");
		Levels levels = levelsObject.AddComponent<Levels>();
		SceneLoader loader = levelsObject.AddComponent<SceneLoader>();
		Button[] buttons = new Button[5];
		Image[] stars = new Image[10];
		for (int n = 1; n <= 5; n++)
		{
			// Fresh per iteration, so each button loads its own scene.
			string scene = "Scene" + n;
			Button button = Tap("Level" + n, canvas, () => loader.Load(scene));
			// Only Level1 is usable at build: its button, text and images are on and its Lock off,
			// while levels 2 to 5 show the Lock.
			button.enabled = n == 1;
			Picture("Lock", button.gameObject).enabled = n != 1;
			Label("Text", button.gameObject).enabled = n == 1;
			Picture("Image1", button.gameObject, n == 1);
			Picture("Image2", button.gameObject, n == 1);
			buttons[n - 1] = button;
			// Stars and their backgrounds share one array: Star n sits at n - 1 and its background
			// at n + 4, so n = 3 fills stars[2] and stars[7], Star3 and Star3bg.
			stars[n - 1] = Picture("Star" + n, canvas, false);
			stars[n + 4] = Picture("Star" + n + "bg", canvas, false);
		}
		levels.Level1 = buttons[0];
		levels.Level2 = buttons[1];
		levels.Level3 = buttons[2];
		levels.Level4 = buttons[3];
		levels.Level5 = buttons[4];
		levels.Star1 = stars[0];
		levels.Star2 = stars[1];
		levels.Star3 = stars[2];
		levels.Star4 = stars[3];
		levels.Star5 = stars[4];
		levels.Star1bg = stars[5];
		levels.Star2bg = stars[6];
		levels.Star3bg = stars[7];
		levels.Star4bg = stars[8];
		levels.Star5bg = stars[9];
	}

	static void Tutorial()
	{
		GameObject canvas = UI("Canvas", null);
		GameObject trainer = Make("Trainer", null, 0, 100, 0);
		trainer.tag = "Player";
		// The camera starts 5 above and 20 behind the trainer at height 100, matching Yabove = 5.
		Camera camera = MainCamera(0, 105, -20);
		follow_homove_obj follow = camera.gameObject.AddComponent<follow_homove_obj>();
		follow.player_homove_parent = trainer;
		follow.Yabove = 5;
		// The second camera is a child, so it moves with the main one.
		GameObject turnCamera = Make("TurnCamera", camera.gameObject);
		turnCamera.AddComponent<Camera>();
		turnCamera.AddComponent<turning>().player_homove_parent = trainer;
		GameObject chase = Make("ChaseCamera", null, 0, 100, 20);
		chase.AddComponent<Camera>();
		SmoothFollowBB1 chaseFollow = chase.AddComponent<SmoothFollowBB1>();
		chaseFollow.target = trainer.transform;
		chaseFollow.distance = 20;
		ToturialScene tutorial = Make("Tutorial").AddComponent<ToturialScene>();
		tutorial.nextButton = Tap("Next", canvas, tutorial.Continue, false).gameObject;
		TypeWriter writer = Make("TypeWriter").AddComponent<TypeWriter>();
		writer.textComp = Label("Briefing", canvas);
		writer.message = "Fly the trainer: tilt to steer, and keep inside the box.";
		JetController1 jet = trainer.AddComponent<JetController1>();
		jet.stablizers = Make("Tail", trainer).transform;
		jet.LeftAlliron = Make("LeftAileron", trainer).transform;
		jet.RightAlliron = Make("RightAileron", trainer).transform;
		jet.Radr = Make("Rudder", trainer).transform;
		jet.F16 = Make("Model", trainer).AddComponent<Animator>();
		jet.joystick = Stick(canvas);
		// The trainer at (0, 100) starts inside these bounds: x from -100 to 100, y from 50 to
		// 150.
		jet.LowerX = -100;
		jet.UpperX = 100;
		jet.LowerY = 50;
		jet.UpperY = 150;
		trainer.AddComponent<MultiRole>();
		trainer.AddComponent<TouchDispatcher>().number = 2;
		trainer.AddComponent<TouchDispatcher>().number = 4;
		Make("Background", null, 0, 0, 500).AddComponent<cameratiltmovement>();
		Make("Wave").AddComponent<test>();
		Make("Probe").AddComponent<testeeee>();
	}

	static Transform Stick(GameObject canvas)
	{
		// Placed at (1700, 250), 300 by 300; both scenes with a flown jet call this for its
		// joystick.
		GameObject stick = UI("Joystick", canvas, 1700, 250);
		((RectTransform)stick.transform).sizeDelta = new Vector2(300, 300);
		stick.AddComponent<Joystick>();
		return stick.transform;
	}

	static GameObject Tyre(string name, GameObject parent, string clip)
	{
		GameObject tyre = Make(name, parent);
		// Each tyre holds an Animation with an empty clip registered under the given name, so the
		// names FrontWheel, Rightwheel and LeftWheel each find a clip.
		tyre.AddComponent<Animation>().AddClip(new AnimationClip(), clip);
		return tyre;
	}

	// A result panel with Replay, Menu and the reward texts that Statistics fills.
	static GameObject Panel(string name, GameObject canvas, gui game, string texts, out Text reward, out Text overtakes, out Text total)
	{
		// The panel starts hidden; label names take the texts prefix, so "Pause" gives
		// PauseReward, PauseOvertakes and PauseTotal, and the out arguments write them straight
		// into Statistics' fields.
		GameObject panel = UI(name, canvas, 0, 0, false);
		Tap("Replay", panel, game.replay);
		Tap("Menu", panel, game.Menu);
		reward = Label(texts + "Reward", panel);
		overtakes = Label(texts + "Overtakes", panel);
		total = Label(texts + "Total", panel);
		return panel;
	}

	static void Mission(int gameTime)
	{
		// The camera starts 6 above and 55 behind the player at (0, 150, 0).
		Camera camera = MainCamera(0, 156, -55);
		camera.gameObject.AddComponent<SmoothFollowBB>().TargetDistance = 30;
		camera.gameObject.AddComponent<AspectUtility>();
		GameObject canvas = UI("Canvas", null);

		// Explosion is made a prefab before the missile, which holds it as maxExplosion; both
		// leave the live scene and exist only as templates.
		GameObject explosion = Make("Explosion");
		explosion.AddComponent<ParticleSystem>();
		EngineHost.MakePrefab(explosion);
		GameObject shot = Make("Missile");
		shot.AddComponent<Rigidbody>();
		Box(shot, 1, 1, 2);
		shot.AddComponent<missile>().maxExplosion = explosion;
		EngineHost.MakePrefab(shot);

		GameObject player = Make("Player", null, 0, 150, 0);
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		GameObject hull = Make("Body", player);
		// The hull is a child with its own 10 × 4 × 16 box and the arms tag, while the Rigidbody
		// sits on the parent.
		hull.tag = "arms";
		Box(hull, 10, 4, 16);
		// CamHelper rides 6 above and 25 behind the player.
		Make("CamHelper", player, 0, 6, -25);
		JetController jet = player.AddComponent<JetController>();
		jet.UpperY = 600;
		jet.LowerY = 40;
		jet.speedmax = 800;
		jet.roll = new Texture();
		jet.stablizers = Make("Tail", player).transform;
		jet.stablizers1 = Make("Tail2", player).transform;
		jet.LeftAlliron = Make("LeftAileron", player).transform;
		jet.RightAlliron = Make("RightAileron", player).transform;
		jet.Radr = Make("Rudder", player).transform;
		jet.Radr2 = Make("Rudder2", player).transform;
		jet.F16 = Make("F16", player).AddComponent<Animator>();
		jet.LandGear = Make("LandGear", player);
		jet.Ftire = Tyre("Ftire", player, "FrontWheel");
		jet.Rtire = Tyre("Rtire", player, "Rightwheel");
		jet.Ltire = Tyre("Ltire", player, "LeftWheel");
		jet.LandingGearSound = Source(Make("LandingGearSound", player));
		jet.Throtle = UI("Throttle", canvas).AddComponent<Slider>();
		jet.SpeedText = Label("Speed", canvas);
		jet.heightText = Label("Height", canvas);
		jet.joystick = Stick(canvas);
		jet.Brks = UI("Brks", canvas, 0, 0, false);
		jet.EngineButton = UI("EngineButton", canvas, 0, 0, false);
		player.AddComponent<DamageManager>();
		player.AddComponent<PlayerHealth>().PlayerHealtImage = Picture("Health", canvas);
		player.AddComponent<smokeActivator>().DamageSmoke = Make("Smoke", player, 0, 0, 0, false);
		player.AddComponent<RadarSystem>();
		player.AddComponent<heliselector>().helis = Models(player, "Jet");
		player.AddComponent<TouchDispatcher>().number = 2;
		player.AddComponent<Landing>();
		player.AddComponent<velocityMinimizer>();
		Source(player);
		player.AddComponent<MusicController1>();
		WeaponLauncher guns = player.AddComponent<WeaponLauncher>();
		guns.Missile = shot;
		player.AddComponent<tttt>().wp = guns;

		Transform[] jets = new Transform[4];
		// Enemies k = 0, 1, 2 stand at (-30, 160, 120), (30, 160, 60) and (0, 160, -80), 10 above
		// the player, each with a separate probe whose PositionFollow points at it.
		float[] xs = { -30, 30, 0 };
		float[] zs = { 120, 60, -80 };
		for (int k = 0; k < 3; k++)
		{
			GameObject enemy = Make("Enemy" + (k + 1), null, xs[k], 160, zs[k]);
			Box(enemy, 10, 4, 16);
			PositionFollow follow = Make("EnemyProbe" + (k + 1)).AddComponent<PositionFollow>();
			follow.jet = enemy;
			follow.HeightLimit = 100;
			follow.speedMax = 150;
			follow.speedMin = 60;
			jets[k] = enemy.transform;
		}

		// Ground centred at z 5000 and 20000 long covers z -5000 to 15000; walls at x ±55, 10
		// thick, leave a corridor from -50 to 50, along which the pillar, bridge and finish sit at
		// z 1500, 3000 and 9000.
		Box(Make("Ground", null, 0, -5, 5000), 3000, 10, 20000).tag = "ground";
		Box(Make("LeftWall", null, -55, 200, 5000), 10, 400, 20000);
		Box(Make("RightWall", null, 55, 200, 5000), 10, 400, 20000);
		Box(Make("Bridge", null, 0, 150, 3000), 100, 30, 30).tag = "brg";
		Box(Make("Pillar", null, 0, 100, 1500), 20, 200, 30).tag = "pillar";
		Make("Train", null, 1700, 10, 800).AddComponent<TrainMovement>();
		Make("Jet", null, -400, 350, -2000).AddComponent<Translate>();
		Make("Finish", null, 0, 150, 9000).tag = "MissionComplete";

		GameObject launcher = Make("EnemyLauncher", null, 300, 100, 400);
		// Pitching 90° about x turns the launcher's forward axis straight down, toward the three
		// cubes near its foot at y 1.
		launcher.transform.eulerAngles = new Vector3(90, 0, 0);
		WeaponLauncher bombs = launcher.AddComponent<WeaponLauncher>();
		// Player and launcher fire the same missile prefab.
		bombs.Missile = shot;
		launcher.AddComponent<bombing>().bbb = bombs;
		Box(Make("Cube1", null, 310, 1, 400), 4, 2, 4).tag = "cub";
		Box(Make("Cube2", null, 300, 1, 440), 4, 2, 4).tag = "cub";
		Box(Make("Cube3", null, 285, 1, 400), 4, 2, 4).tag = "cub";

		GameObject controller = Make("Controller");
		gui game = controller.AddComponent<gui>();
		Statistics statistics = controller.AddComponent<Statistics>();
		PositioningSystem positions = controller.AddComponent<PositioningSystem>();
		positions.Jets = jets;
		positions.Pos = Label("Place", canvas);
		Timer timer = controller.AddComponent<Timer>();
		timer.Controller = controller;
		// The objective time captured per scene in Register.
		timer.gameTime = gameTime;
		timer.mins = Label("Mins", canvas);
		timer.secs = Label("Secs", canvas);
		timer.MilliSecs = Label("Hundredths", canvas);

		game.calliberator = UI("Calibration", canvas, 0, 0, false);
		Tap("Calibrate", game.calliberator, game.hideCalliberator);
		game.TopBar = UI("TopBar", canvas);
		Tap("Pause", game.TopBar, game.pause);
		Tap("Gear", game.TopBar, jet.LandingMechanism);
		Hold("Brake", game.TopBar, jet.StartBrake, jet.StopBrake);
		// Both roll buttons share game.stable as their release action.
		Hold("RollLeft", game.TopBar, game.Leftroll, game.stable);
		Hold("RollRight", game.TopBar, game.rightroll, game.stable);
		// The Pause panel fills the p fields of Statistics, MC the mc fields and MF the mf fields.
		game.PauseMenu = Panel("PauseMenu", canvas, game, "Pause", out statistics.pMissionReward, out statistics.pOverTakesReward, out statistics.pTotalReward);
		game.PauseMenu.AddComponent<RadarDisable>();
		Picture("PauseImage", game.PauseMenu).gameObject.AddComponent<animationHelper>();
		Tap("Resume", game.PauseMenu, game.unpause);
		game.MC = Panel("MC", canvas, game, "Complete", out statistics.mcMissionReward, out statistics.mcOverTakesReward, out statistics.mcTotalReward);
		Tap("Next", game.MC, game.next);
		game.MF = Panel("MF", canvas, game, "Fail", out statistics.mfMissionReward, out statistics.mfOverTakesReward, out statistics.mfTotalReward);
		game.MoreMissions = UI("MoreMissions", canvas, 0, 0, false);
		// Ender and its Flare child both start inactive, Ender at the player's start height of
		// 150.
		game.Ender = Make("Ender", null, 0, 150, 0, false);
		game.Ender.AddComponent<moveBack>();
		activator flare = game.Ender.AddComponent<activator>();
		flare.tim = 1;
		flare.ToActive = Make("Flare", game.Ender, 0, 0, 0, false);
		game.Ender.AddComponent<movetowards>();
		game.Ender2 = Make("Ender2", null, 0, 0, 0, false);
		game.Man1 = Make("Man1");
		game.Man2 = Make("Man2", null, 0, 0, 0, false);
		game.Man3 = Make("Man3", null, 0, 0, 0, false);
		game.player1 = Make("player1", null, 0, 0, 0, false);
		game.player2 = Make("player2", null, 0, 0, 0, false);
		game.player3 = Make("player3", null, 0, 0, 0, false);

		GameObject cva = Make("cva");
		cva.tag = "cva";
		// The voice source sits on cva itself because CommandSounds plays through
		// GetComponent<AudioSource>() on its own object; pulse.Commands points at the same source.
		AudioSource voice = cva.AddComponent<AudioSource>();
		cva.AddComponent<CommandSounds>().missionComplete = Clip();
		soundpulse pulse = Make("VoiceWave", cva).AddComponent<soundpulse>();
		pulse.Commands = voice;
		pulse.delay = 0.1f;
		// At (960, 540), half of the default 1920 by 1080 screen size on each axis.
		anchorpositionFollow marker = UI("Marker", canvas, 960, 540).AddComponent<anchorpositionFollow>();
		marker.xDeviation = 0.05f;
		marker.yDeviation = 0.1f;
		marker.Delay = 5;
		UI("TiltHud", canvas, 0, -300).AddComponent<uiTiltMovement>();
		GameObject sounds = Make("Sounds");
		Source(sounds);
		sounds.AddComponent<SoundController>();
	}
}
