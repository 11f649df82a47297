// The host's scene: what Unity would load from the game's scene file. It builds, as blank
// placeholders, every object, tag, path and inspector value that the game's scripts look up.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// The order matters: Show lists screens in this order, and the two tuple assignments near the
	/// end of Build map indexes 0 to 10 onto TouchZone's fields.
	/// </summary>
	public static readonly string[] screens = { "InGame", "MainMenu", "PlayerSelection", "LevelSelect", "Instructions", "Pause", "LevelFail", "LevelComplete", "GameComplete", "Settings", "ExitMenu" };
	/// <summary>
	/// Layer numbers given to the bike and the rider. Make copies a parent's layer only when a
	/// child is created, so children pick up whichever layer their parent had at that moment.
	/// </summary>
	const int iMotorcycle = 8, iRagdoll = 9;
	/// <summary>
	/// Twenty entries, one per level index 0 to 19, handed to LevelData as they stand.
	/// </summary>
	static readonly int[] iObstaclesPerLevel = { 40, 50, 63, 51, 50, 30, 44, 42, 41, 54, 54, 44, 54, 65, 87, 82, 97, 98, 98, 101 };
	/// <summary>
	/// One coin cap per level index 0 to 19, handed to CakeFactory.
	/// </summary>
	static readonly int[] iMaxCoinsPerLevel = { 12, 12, 14, 15, 15, 15, 16, 16, 16, 20, 18, 17, 18, 21, 18, 19, 23, 23, 26, 28 };
	// The most copies of each obstacle type that one level places, in Obstacles' order.
	static readonly int[] iObstaclesCount = { 28, 5, 1, 4, 1, 2, 1, 3, 2, 2, 4, 1, 1, 1, 1, 3, 29, 2, 5, 6, 1, 1, 1, 1, 1, 2, 2, 2, 2, 3, 2, 1, 1, 1, 2, 2, 1, 5, 6, 5, 1, 1, 3, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 2, 1, 1, 6, 1, 1 };
	/// <summary>
	/// Finish x for each level. Entry 0 places FinishPoint, and every entry ends that level's two
	/// camera paths.
	/// </summary>
	static readonly float[] fFinishX = { 218, 257, 300, 290, 290, 310, 315, 315, 360, 360, 375, 380, 390, 400, 410, 410, 420, 430, 440, 450 };

	/// <summary>Builds the scene and loads it: Awake and OnEnable run, Start waits for the first frame.</summary>
	public static void Build()
	{
		Engine.Reset();
		GameObject ui = Make("UI");
		Dictionary<string, GameObject> screen = screens.ToDictionary(s => s, s => Make(s, ui));
		// Only MainMenu starts active; every other screen waits hidden.
		foreach (GameObject s in screen.Values) s.SetActive(s.name == "MainMenu");

		// PlayerPrefsData, PlayerSelection and RiderTrigger all reach this object through the Cake
		// tag.
		GameObject cake = Make("Cake", tag: "Cake");
		CakeFactory cakeFactory = cake.AddComponent<CakeFactory>();
		LevelData levelData = cake.AddComponent<LevelData>();
		cake.AddComponent<PlayerPrefsData>();
		BuildSound(screen["Settings"]);
		GameObject controller = Make("GameController", tag: "GameController");
		TouchZone touchZone = controller.AddComponent<TouchZone>();
		LevelLoader levelLoader = controller.AddComponent<LevelLoader>();
		// A 0.5-second, non-looping source on the controller.
		Audio(controller, 0.5f);
		GameObject camera = Make("MainCamera", tag: "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<SmoothFollow>();
		camera.AddComponent<AD_Banner>();
		camera.AddComponent<AD_Interstitial>();

		// In game: the HUD, the popups and the camera fly-through's buttons.
		GameObject hud = screen["InGame"];
		cakeFactory.currentMoneyDisplay = Label(hud, "Money");
		cakeFactory.currentLevelDisplay = Label(hud, "Level");
		cakeFactory.timerMin = Label(hud, "TimerMin");
		cakeFactory.timerSec = Label(hud, "TimerSec");
		cakeFactory.timerMilliSec = Label(hud, "TimerMilliSec");
		levelData.levelProg = Make("Progress", hud).AddComponent<UISlider>();
		levelData.levelCheckpoint = Make("CheckpointBar", hud).AddComponent<UISlider>();
		GameObject popups = Make("Popups", hud);
		// One popup per Popups value, named after it, so array index i matches enum value i. Every
		// popup starts inactive.
		cakeFactory.popups = Enumerable.Range(0, (int)Popups.EnumLength).Select(i =>
		{
			GameObject popup = Make(((Popups)i).ToString(), popups);
			popup.AddComponent<TweenScale>();
			popup.AddComponent<AutoScaleDisappear>();
			popup.SetActive(false);
			return popup;
		}).ToArray();
		CameraLust cameraLust = Make("CameraLust").AddComponent<CameraLust>();
		cameraLust.camSkip = Make("CamSkip", hud);
		// The fly-through's skip button and scroll bar start hidden.
		cameraLust.camSkip.SetActive(false);
		cameraLust.camScroll = Make("CamScroll", hud);
		cameraLust.camScroll.SetActive(false);
		Make("ScrollBar", cameraLust.camScroll).AddComponent<UIScrollBar>();
		// Two iTweenPath components per level on the CameraLust object. For level 3, Path3 runs
		// from (-10,8,-15) to (290,8,-15) and then (0,5,-7), and PathScroll3 runs from (0,5,-12)
		// to (290,5,-12).
		for (int i = 0; i < 20; i++)
		{
			Path(cameraLust.gameObject, "Path" + i, new Vector3(-10f, 8f, -15f), new Vector3(fFinishX[i], 8f, -15f), new Vector3(0f, 5f, -7f));
			Path(cameraLust.gameObject, "PathScroll" + i, new Vector3(0f, 5f, -12f), new Vector3(fFinishX[i], 5f, -12f));
		}

		// Menus.
		touchZone.menuObjects = new[] { "Play", "Settings", "Instructions", "MoreGames", "Rate", "Exit" }.Select(n => Make(n, screen["MainMenu"])).ToArray();
		Make("Yes", screen["ExitMenu"]);
		screen["PlayerSelection"].AddComponent<PlayerSelection>();
		cakeFactory.txtTotalMoneyGarage = Label(screen["PlayerSelection"], "TotalMoney");
		// Set1 holds level indexes 0 to 9 and Set2 holds 10 to 19. Only Set1 and the right arrow
		// are visible at first.
		levelLoader.levelSet_1 = LevelSet(screen["LevelSelect"], "Set1", 0);
		levelLoader.levelSet_2 = LevelSet(screen["LevelSelect"], "Set2", 10);
		levelLoader.levelSet_2.SetActive(false);
		levelLoader.leftArrow = Make("Left", screen["LevelSelect"]);
		levelLoader.leftArrow.SetActive(false);
		levelLoader.rightArrow = Make("Right", screen["LevelSelect"]);
		InstructionsScript instructions = screen["Instructions"].AddComponent<InstructionsScript>();
		instructions.instructions1 = Make("Page1", screen["Instructions"]);
		instructions.instructions2 = Make("Page2", screen["Instructions"]);
		instructions.left = Make("Left", screen["Instructions"]);
		instructions.right = Make("Right", screen["Instructions"]);
		touchZone.instructionsHome = Make("Home", screen["Instructions"]);
		touchZone.instructionsPlay = Make("Play", screen["Instructions"]);
		GameObject complete = screen["LevelComplete"];
		cakeFactory.txtLevelMoney = Label(complete, "LevelMoney");
		cakeFactory.txtTotalMoney = Label(complete, "TotalMoney");
		cakeFactory.txtCompleteMoney = Label(complete, "CompleteMoney");
		// The three star objects sit directly under LevelComplete, where Show counts the active
		// ones.
		complete.AddComponent<StarAnim>().stars = new[] { "Star1", "Star2", "Star3" }.Select(n => Make(n, complete)).ToArray();
		// The same garage buttons are built on both result screens; only the LevelFail copy has
		// levelFail set.
		Garage(complete, false);
		UnlockStunt unlockStunt = complete.AddComponent<UnlockStunt>();
		unlockStunt.newStunt = Make("NewStunt", complete);
		DisableButton disableButton = complete.AddComponent<DisableButton>();
		disableButton.button = Make("Stunts", complete);
		disableButton.level = 6;
		Garage(screen["LevelFail"], true);
		Make("Home", screen["GameComplete"]);
		// Crashed and the two doors sit directly under UI rather than under a screen, and all
		// start hidden.
		touchZone.crashed = Make("Crashed", ui);
		touchZone.crashed.SetActive(false);
		touchZone.transDoorL = Make("DoorL", ui);
		touchZone.transDoorR = Make("DoorR", ui);
		touchZone.transDoorL.SetActive(false);
		touchZone.transDoorR.SetActive(false);
		// Indexed in Scene.screens order: 0 is InGame and 10 is ExitMenu.
		Transform[] menus = screens.Select(s => screen[s].transform).ToArray();
		(touchZone.inGame, touchZone.mainMenu, touchZone.playerSelectionMenu, touchZone.levelSelectMenu, touchZone.instructionsMenu, touchZone.pauseMenu) = (menus[0], menus[1], menus[2], menus[3], menus[4], menus[5]);
		(touchZone.levelFailMenu, touchZone.levelCompleteMenu, touchZone.gameCompleteMenu, touchZone.settingsMenu, touchZone.exitMenu) = (menus[6], menus[7], menus[8], menus[9], menus[10]);

		// The track: finish point, fireworks, finish barrels, the obstacle pools and the bike.
		GameObject finish = Make("FinishPoint", position: new Vector3(fFinishX[0], 0f, 0f), scale: new Vector3(1f, 10f, 10f));
		// A trigger box. RiderTrigger recognises the finish by the object's name, FinishPoint.
		Box(finish, true);
		GameObject fireworks = Make("FireworksParent", finish);
		FireworksStarter fireworksStarter = fireworks.AddComponent<FireworksStarter>();
		fireworksStarter.leftFireworks = Enumerable.Range(1, 3).Select(i => Make("Left" + i, fireworks).AddComponent<ParticleEmitter>()).ToArray();
		fireworksStarter.rightFireworks = Enumerable.Range(1, 3).Select(i => Make("Right" + i, fireworks).AddComponent<ParticleEmitter>()).ToArray();
		// The finish group sits 6 units further along x. RiderTrigger reaches Barrel_Finish
		// through a finish barrel's parent, so the barrels must be its direct children.
		GameObject finishBarrels = Make("Barrel_Finish", finish, position: new Vector3(6f, 0f, 0f), scale: new Vector3(1f, 0.1f, 0.1f));
		finishBarrels.AddComponent<Barrel_Finish>();
		// The true flag marks these barrels as finish barrels for RiderTrigger.
		Barrel("FinishBarrel1", finishBarrels, new Vector3(0f, 0.5f, 0f), true);
		Barrel("FinishBarrel2", finishBarrels, new Vector3(0f, 1.5f, 0f), true);
		Barrel("FinishBarrel3", finishBarrels, new Vector3(1.5f, 0.5f, 0f), true);
		levelData.finishBarrel = finishBarrels;
		Make("ObstacleHolder");
		// One prefab per Obstacles value, in enum order. The per-type counts passed next follow
		// the same order.
		levelData.obstacles = Enumerable.Range(0, (int)Obstacles.EnumLength).Select(i => Prefab(Obstacle((Obstacles)i))).ToArray();
		levelData.iObstaclesCount = iObstaclesCount;
		levelData.iObstaclesPerLevel = iObstaclesPerLevel;
		levelData.iBikeSpeed = new[] { 25, 30, 35 };
		cakeFactory.iMaxCoinsPerLevel = iMaxCoinsPerLevel;
		cakeFactory.StarParticle = Prefab(Particles("StarParticle", 1f));
		// The bike is registered as a prefab for LevelData to spawn.
		levelData.Player = Prefab(Bike());
		// Called last, once every component and reference is in place; Awake and OnEnable run
		// here.
		Engine.Load();
	}

	/// <summary>
	/// The tag defaults to Untagged. Position and scale are local and default to zero and one, and
	/// an object with no parent is made at the root.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", Vector3? position = null, Vector3? scale = null)
	{
		GameObject go = new GameObject(name) { tag = tag };
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.layer = parent.layer;
		}
		go.transform.localPosition = position ?? Vector3.zero;
		go.transform.localScale = scale ?? Vector3.one;
		return go;
	}

	/// <summary>
	/// Registers the object with Engine as a prefab and returns that same object.
	/// </summary>
	static GameObject Prefab(GameObject go)
	{
		Engine.MakePrefab(go);
		return go;
	}

	static BoxCollider Box(GameObject go, bool bTrigger)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.isTrigger = bTrigger;
		return box;
	}

	/// <summary>
	/// The length is set directly on the source; looping is off unless asked for.
	/// </summary>
	static AudioSource Audio(GameObject go, float length, bool bLoop = false)
	{
		AudioSource source = go.AddComponent<AudioSource>();
		source.length = length;
		source.loop = bLoop;
		return source;
	}

	static UILabel Label(GameObject parent, string name)
	{
		return Make(name, parent).AddComponent<UILabel>();
	}

	/// <summary>
	/// Each call adds another iTweenPath component to the same object, told apart by pathName.
	/// </summary>
	static void Path(GameObject go, string name, params Vector3[] nodes)
	{
		iTweenPath path = go.AddComponent<iTweenPath>();
		path.pathName = name;
		path.nodes = nodes.ToList();
	}

	/// <summary>
	/// A particle system with the given duration plus a DestroyParticles component.
	/// </summary>
	static GameObject Particles(string name, float duration, GameObject parent = null)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<ParticleSystem>().duration = duration;
		go.AddComponent<DestroyParticles>();
		return go;
	}

	static void BuildSound(GameObject settings)
	{
		GameObject sound = Make("Sound", tag: "Sound");
		SoundControl soundControl = sound.AddComponent<SoundControl>();
		// Indexed by BikeSounds value. A zero length marks a looping source, so indexes 1 to 3
		// loop while 0 and 4 play once.
		float[] fBike = { 1.5f, 0f, 0f, 0f, 1f }, fOther = { 0.5f, 1f, 2f, 0.5f, 0.5f };
		soundControl.bikeSounds = Enumerable.Range(0, (int)BikeSounds.EnumLength).Select(i => Audio(Make(((BikeSounds)i).ToString(), sound), fBike[i], fBike[i] == 0f)).ToArray();
		soundControl.otherSounds = Enumerable.Range(0, (int)OtherSounds.EnumLength).Select(i => Audio(Make(((OtherSounds)i).ToString(), sound), fOther[i])).ToArray();
		soundControl.menuSounds = Enumerable.Range(0, (int)MenuSounds.EnumLength).Select(i => Audio(Make(((MenuSounds)i).ToString(), sound), 0.3f)).ToArray();
		soundControl.gameBGM = Audio(Make("GameBGM", sound), 0f, true);
		// Both music sources loop. Menu music plays on awake, so Show reports "menu" from the
		// start.
		soundControl.menuBGM = Audio(Make("MenuBGM", sound), 0f, true);
		soundControl.menuBGM.playOnAwake = true;
		// The two sliders sit on the Settings screen, where SoundControl reads them while that
		// screen is open.
		soundControl.soundSlider = Make("Sound", settings).AddComponent<UISlider>();
		soundControl.musicSlider = Make("Music", settings).AddComponent<UISlider>();
	}

	/// <summary>Ten level buttons, each with its lock overlay over the number and its three stars.</summary>
	static GameObject LevelSet(GameObject parent, string name, int iFirst)
	{
		GameObject set = Make(name, parent);
		for (int i = iFirst; i < iFirst + 10; i++)
		{
			// Button names are 1-based and two-digit: i = 0 gives Level01 and i = 19 gives
			// Level20.
			GameObject button = Make("Level" + (i + 1).ToString("00"), set);
			LevelLockStatus lockStatus = button.AddComponent<LevelLockStatus>();
			lockStatus.levelNumber = i;
			lockStatus.scaleTime = 0.3f;
			// Buttons appear in a stagger 0.05 s apart within a set, so the tenth starts after
			// 0.45 s.
			lockStatus.scaleDelay = (i - iFirst) * 0.05f;
			LevelLockSwitch lockSwitch = Make("Lock", button).AddComponent<LevelLockSwitch>();
			// Every lock starts closed and is linked to the button's number icon.
			lockSwitch.isLock = true;
			lockSwitch.levelNumber = i;
			lockSwitch.icon = Make("Number", button);
			// Each star carries a UITexture, and Show counts the enabled ones.
			for (int j = 1; j <= 3; j++)
			{
				LevelStarStatus star = Make("Star" + j, button).AddComponent<LevelStarStatus>();
				star.gameObject.AddComponent<UITexture>();
				star.levelNumber = i;
				star.starNumber = j;
			}
		}
		return set;
	}

	static void Garage(GameObject screen, bool bLevelFail)
	{
		// Builds the garage button, its blinking copy and a hidden BikeReady marker on the given
		// screen.
		GarageBlink garageBlink = screen.AddComponent<GarageBlink>();
		garageBlink.levelFail = bLevelFail;
		garageBlink.normal = Make("Garage", screen);
		garageBlink.blink = Make("GarageBlink", screen);
		garageBlink.bikeReady = Make("BikeReady", screen);
		garageBlink.bikeReady.SetActive(false);
	}

	/// <summary>
	/// A trigger barrel with a 1-second sound, two kinematic pieces, an explosion that waits to be
	/// played, and a Solo child.
	/// </summary>
	static GameObject Barrel(string name, GameObject parent, Vector3 position, bool bFinish)
	{
		GameObject barrel = Make(name, parent, position: position);
		Box(barrel, true);
		Audio(barrel, 1f);
		barrel.AddComponent<BarrelBlast>().finishBarrel = bFinish;
		Make("Piece1", barrel).AddComponent<Rigidbody>().isKinematic = true;
		Make("Piece2", barrel).AddComponent<Rigidbody>().isKinematic = true;
		Make("Explosion", barrel).AddComponent<ParticleSystem>().playOnAwake = false;
		Make("Solo", barrel);
		return barrel;
	}

	/// <summary>
	/// Star, BlastBarrel and Checkpoint return early. Every other type gets a solid box and is
	/// tagged Ground only for Ground1 and Ground_Flat, the tag RiderTrigger treats as a crash.
	/// </summary>
	static GameObject Obstacle(Obstacles type)
	{
		string name = type.ToString();
		switch (type)
		{
			case Obstacles.Star:
				GameObject star = Make(name, tag: "Star");
				Box(star, true);
				return star;
			case Obstacles.BlastBarrel:
				// A plain barrel with no parent and the finish flag off, so RiderTrigger's
				// finish-barrel branch passes it by.
				return Barrel(name, null, Vector3.zero, false);
			case Obstacles.Checkpoint:
				GameObject checkpoint = Make(name, tag: "Checkpoint");
				Box(checkpoint, true);
				Audio(checkpoint, 1f);
				CheckpointSwitch checkpointSwitch = checkpoint.AddComponent<CheckpointSwitch>();
				checkpointSwitch.redLight = Make("RedLight", checkpoint);
				checkpointSwitch.greenLight = Make("GreenLight", checkpoint);
				checkpointSwitch.plank = Make("Plank", checkpoint).transform;
				return checkpoint;
		}
		GameObject go = Make(name, tag: type == Obstacles.Ground1 || type == Obstacles.Ground_Flat ? "Ground" : "Untagged");
		Box(go, false);
		// The gates that switch the camera and the game music, and a falling weight.
		if (type == Obstacles.Group1 || type == Obstacles.Group2) Box(Make("CameraChange", go, "CameraChange", new Vector3(0f, 2f, 0f)), true);
		if (type == Obstacles.Group3) Box(Make("CameraChangeMid", go, "CameraChange", new Vector3(0f, 2f, 0f)), true);
		// A trigger box 3 units up that carries the WeightBlock component.
		if (type == Obstacles.AnimGroup1) Box(Make("WeightBlock", go, position: new Vector3(0f, 3f, 0f)), true).gameObject.AddComponent<WeightBlock>();
		return go;
	}

	/// <summary>The bike prefab "Stigma": its body, wheels, rider with clips and ragdoll bones, lights and parts.</summary>
	static GameObject Bike()
	{
		GameObject stigma = Make("Stigma");
		// Set before any child exists, so Body and the wheels inherit layer 8.
		stigma.layer = iMotorcycle;
		stigma.AddComponent<Rigidbody>().isKinematic = true;
		MotorcycleController bike = stigma.AddComponent<MotorcycleController>();
		// Body is tagged BodyTrigger; its Rigidbody becomes the controller's body.
		GameObject body = Make("Body", stigma, "BodyTrigger", new Vector3(0f, 0.6f, 0f));
		Box(body, false);
		bike.body = body.AddComponent<Rigidbody>();
		Box(Make("CameraTarget", body), true).gameObject.AddComponent<CameraTarget>();
		// The wheels sit 0.9 units in front of and behind the centre.
		bike.frontWheel = Wheel("WheelFront", stigma, 0.9f);
		bike.rearWheel = Wheel("WheelRear", stigma, -0.9f);
		GameObject dust = Make("DustEmitter", bike.rearWheel.gameObject);
		Box(dust, true);
		dust.AddComponent<DustEmitter>();
		Make("Dust", dust).AddComponent<ParticleSystem>();
		bike.tailLight = Make("TailLight", body, position: new Vector3(-0.5f, 0f, 0f));
		bike.tailLight.AddComponent<Halo>();
		bike.exhaust = Make("Exhaust", body);
		stigma.AddComponent<BreakBike>().bikeParts = new[] { "Fender", "Tank", "Seat" }.Select(n =>
		{
			GameObject part = Make(n, body);
			part.AddComponent<AddExplosionForce>();
			return part;
		}).ToArray();

		GameObject rider = Make("GrimRider", body, position: new Vector3(0f, 1f, 0f));
		// Set right after the rider is made, so the jacket, the trigger and the bones made under
		// it inherit layer 9.
		rider.layer = iRagdoll;
		bike.tGrimRider = rider.transform;
		Animation animation = rider.AddComponent<Animation>();
		// Each animation clip lasts 1 second.
		foreach (string clip in new[] { "Idle", "LeanBack_In", "LeanBack_Out", "LeanFront_In", "LeanFront_Out" }) animation.AddClip(clip, 1f);
		bike.charJacket = Make("Jacket", rider);
		GameObject trigger = Make("RiderTrigger", rider, "GrimRider", scale: new Vector3(0.6f, 2f, 1f));
		Box(trigger, true);
		trigger.AddComponent<RiderTrigger>();
		// One BoneParticle prefab is shared by every bone's CollisionSound.
		GameObject effect = Prefab(Particles("BoneParticle", 0.5f));
		string[] bones = { "hips", "spine", "head", "leftUpLeg", "leftLeg", "leftFoot", "rightUpLeg", "rightLeg", "rightFoot", "leftArm", "leftForeArm", "leftHand", "rightArm", "rightForeArm", "rightHand" };
		for (int i = 0; i < bones.Length; i++)
		{
			// Bones are laid out on a three-column grid, with x = i % 3 × 0.3 − 0.3 and y = i / 3
			// × 0.3 − 0.6. For example, head (i = 2) sits at (0.3, −0.6) and rightHand (i = 14) at
			// (0.3, 0.6).
			GameObject bone = Make(bones[i], rider, position: new Vector3(i % 3 * 0.3f - 0.3f, i / 3 * 0.3f - 0.6f, 0f), scale: new Vector3(0.1f, 0.1f, 0.1f));
			Box(bone, false);
			bone.AddComponent<CollisionSound>().effect = effect;
			Rigidbody rb = bone.AddComponent<Rigidbody>();
			rb.isKinematic = true;
			// Each bone name must match a public field on MotorcycleController. If it does not,
			// GetField returns null and SetValue throws.
			typeof(MotorcycleController).GetField(bones[i]).SetValue(bike, rb);
		}
		return stigma;
	}

	static Rigidbody Wheel(string name, GameObject stigma, float x)
	{
		// Wheels sit 0.3 units up, at 0.6 scale, each with a joint and a Rigidbody that is
		// returned.
		GameObject wheel = Make(name, stigma, position: new Vector3(x, 0.3f, 0f), scale: new Vector3(0.6f, 0.6f, 0.6f));
		Box(wheel, false);
		wheel.AddComponent<ConfigurableJoint>();
		return wheel.AddComponent<Rigidbody>();
	}
}
