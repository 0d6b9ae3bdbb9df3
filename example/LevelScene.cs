// The level scenes (build indexes 2 to 7, levels 1 to 6). The player stands at the origin facing
// +z; the level's enemies come in a fan in front of it, each along its own line of sight.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// The weapon objects by PlayerWeapons slot.
	static readonly string[] WeaponSlotNames = { "Weapon0", "Weapon1", "M1911", "M4", "ShotGun", "MP5", "AK47", "Weapon7", "SnipperGun" };
	// Loaded bullets of every weapon, and none in reserve.
	public const int LoadedBullets = 120;

	/// <summary>
	/// Picks the level's kill target, which is also the number of enemies placed below. The level
	/// is clamped to 1 through 6 before indexing: level 3 reads index 2, level 9 reads index 5
	/// (level 6's target), and level 0 gives Math.Max(0, -1) = 0, which is level 1's target.
	/// </summary>
	static int KillTarget(int level)
	{
		int[] targets = { GameConstants.TARGET_KILLS_MISSION_LEVEL_1, GameConstants.TARGET_KILLS_MISSION_LEVEL_2,
			GameConstants.TARGET_KILLS_MISSION_LEVEL_3, GameConstants.TARGET_KILLS_MISSION_LEVEL_4,
			GameConstants.TARGET_KILLS_MISSION_LEVEL_5, GameConstants.TARGET_KILLS_MISSION_LEVEL_6 };
		return targets[Math.Max(0, Math.Min(level, 6) - 1)];
	}

	/// <summary>
	/// Places a point at the given distance from the origin, on a line turned angle degrees from +z
	/// toward +x, at height 1, the player's height. Sine gives x and cosine gives z: angle 0 at
	/// distance 30 is (0, 1, 30), angle 90 is (30, 1, 0), and angle -70 is about (-28.19, 1,
	/// 10.26).
	/// </summary>
	static Vector3 OnLine(float angle, float distance)
	{
		double radians = angle * Math.PI / 180;
		return new Vector3((float)Math.Sin(radians) * distance, 1, (float)Math.Cos(radians) * distance);
	}

	/// <summary>
	/// Takes the level number, 1 to 6, from Build. Scripts get the objects they use through the
	/// fields set here, so the manager is wired last, once the fade, the player, the weapons and
	/// the enemy wave exist.
	/// </summary>
	static void BuildLevel(int level)
	{
		GameObject crossHair = Obj("Crosshair");
		crossHair.tag = "crosshair";
		crossHair.AddComponent<GUITexture>();
		GameObject soundManager = Obj("SoundManager");
		soundManager.tag = "soundManager";
		soundManager.AddComponent<AudioSource>();

		GameObject fade = Obj("LevelLoadFade");
		fade.tag = "effectFade";
		fade.AddComponent<GUITexture>();
		fade.AddComponent<LevelLoadFade>();
		// Removed from Engine.objects, so Step runs none of its scripts and no lookup over the
		// scene's objects finds it; the manager reaches it only through gm.llf.
		Engine.KeepOutOfScene(fade);

		// The player, with the main camera where it stands and the weapons in the camera's hand.
		GameObject player = Obj("Player");
		player.tag = "Player";
		// The camera takes this same position, and OnLine puts the enemies at the same height 1,
		// so a shot along a level view from the camera can reach them.
		player.transform.position = new Vector3(0, 1, 0);
		FPSPlayer fpsPlayer = player.AddComponent<FPSPlayer>();
		player.AddComponent<CapsuleCollider>().radius = 1;
		GameObject mainCamera = Obj("MainCamera", player);
		mainCamera.tag = "MainCamera";
		mainCamera.transform.position = player.transform.position;
		Camera camera = mainCamera.AddComponent<Camera>();
		camera.fieldOfView = 50;
		GameObject weapons = Obj("Weapons", mainCamera);
		PlayerWeapons pw = weapons.AddComponent<PlayerWeapons>();
		pw.weaponOrder = new GameObject[WeaponSlotNames.Length];
		for (int slot = 0; slot < WeaponSlotNames.Length; slot++)
		{
			// Only slot 2, M1911, starts active and owned; every slot gets LoadedBullets loaded
			// and leaves ammo, the reserve, at 0.
			pw.weaponOrder[slot] = Obj(WeaponSlotNames[slot], weapons, slot == 2);
			WeaponBehavior weapon = pw.weaponOrder[slot].AddComponent<WeaponBehavior>();
			weapon.haveWeapon = slot == 2;
			weapon.bulletsLeft = LoadedBullets;
		}
		pw.currentWeapon = 2;

		// Starts inactive, so every enemy under it is inactive in hierarchy and Step runs none of
		// their scripts until the wave is activated; the manager gets it as enemieswave1.
		GameObject wave = Obj("EnemiesWave1", null, false);
		// Points the enemies and the camera rig head or look for, out of sight.
		GameObject points = Obj("Markers", null, false);
		AudioClip enemyFire = new AudioClip("enemyFire");
		int enemies = KillTarget(level);
		for (int i = 0; i < enemies; i++)
		{
			// Spreads the enemies evenly over -70 to +70 degrees: with 5 enemies, i = 0 to 4 gives
			// -70, -35, 0, 35 and 70. A single enemy stands straight ahead at 0, which also keeps
			// enemies - 1 from being zero; the float 140f keeps the division from truncating.
			float angle = enemies == 1 ? 0 : -70 + 140f * i / (enemies - 1);
			GameObject enemy = Obj("Enemy" + (i + 1), wave);
			enemy.tag = "Enemy";
			// Each enemy starts 30 units out and its two target points lie on the same line at 20
			// and 14, so for angle 0 the enemy is at (0, 1, 30) and its points at (0, 1, 20) and
			// (0, 1, 14).
			enemy.transform.position = OnLine(angle, 30);
			enemy.AddComponent<Rigidbody>();
			enemy.AddComponent<CapsuleCollider>();
			enemy.AddComponent<AudioSource>();
			enemy.AddComponent<Animator>();
			enemy.AddComponent<AnimationController>();
			enemy.AddComponent<EnemiesDeath>().pw = pw;
			EnemyAI ai = enemy.AddComponent<EnemyAI>();
			ai.Player = player.transform;
			ai.Enemy = enemy.transform;
			ai.hideDistance = 0.5f;
			ai.enemyFireSnd = enemyFire;
			// The muzzle flash starts hidden while the muzzle point stays active; the next lines
			// place both at the enemy's own position.
			ai.muzzelFlash = Obj("MuzzleFlash", enemy, false);
			ai.muzzelFlashPosition = Obj("MuzzlePoint", enemy);
			ai.muzzelFlash.transform.position = ai.muzzelFlashPosition.transform.position = enemy.transform.position;
			ai.EnemyTargetPoint1 = Obj("Enemy" + (i + 1) + "Point1", points).transform;
			ai.EnemyTargetPoint1.position = OnLine(angle, 20);
			ai.EnemyTargetPoint2 = Obj("Enemy" + (i + 1) + "Point2", points).transform;
			ai.EnemyTargetPoint2.position = OnLine(angle, 14);
		}

		// A camera rig that looks along its waypoints, standing at the first.
		GameObject rig = Obj("CamRig");
		EnemyPatrol patrol = rig.AddComponent<EnemyPatrol>();
		patrol.patrol = true;
		patrol.wayPoints = new GameObject[] { Obj("CamWaypoint1", points), Obj("CamWaypoint2", points), Obj("CamWaypoint3", points) };
		// The chained assignment puts the rig and its first waypoint at the same spot, 5 up and 5
		// behind the player; the other two waypoints sit 10 to either side.
		patrol.wayPoints[0].transform.position = rig.transform.position = new Vector3(0, 5, -5);
		patrol.wayPoints[1].transform.position = new Vector3(10, 5, 0);
		patrol.wayPoints[2].transform.position = new Vector3(-10, 5, 0);
		CamMovement camMovement = rig.AddComponent<CamMovement>();
		// Disabled, so Step skips its Start and Update; its two points stand 20 ahead at the
		// player's height.
		camMovement.enabled = false;
		camMovement.camMovementPts = new Transform[] { Obj("CamPoint1", points).transform, Obj("CamPoint2", points).transform };
		camMovement.camMovementPts[0].position = new Vector3(0, 1, 20);
		camMovement.camMovementPts[1].position = new Vector3(10, 1, 20);

		GameObject secondCamera = Obj("SecondCamera");
		secondCamera.transform.position = new Vector3(5, 3, 2);
		// The rect is in screen fractions with its origin at the bottom left, so this camera draws
		// in the top-right quarter, 0.25 wide and 0.25 high.
		secondCamera.AddComponent<Camera>().rect = new Rect(0.75f, 0.75f, 0.25f, 0.25f);
		secondCamera.AddComponent<CopyCamera>().cam = camera;
		Obj("ScorePopUp").AddComponent<EnemiesScore>();

		GameObject input = Obj("InputControl");
		JoystickControlsNew joystick = input.AddComponent<JoystickControlsNew>();
		joystick.inputControl = input.AddComponent<InputControl>();
		joystick.MovementJoystick = Obj("Joystick").AddComponent<CNAbstractController>();

		GameObject manager = Obj("GamePlayManager");
		manager.AddComponent<AudioSource>().clip = new AudioClip("levelMusic");
		GamePlayManager gm = manager.AddComponent<GamePlayManager>();
		gm.btnClickSound = new AudioClip("btnClick");
		gm.llf = fade;
		gm.fpsp = fpsPlayer;
		gm.playerWeaponsScript = pw;
		gm.enemieswave1 = wave;
		gm.playerHealthSprites = Sprites("health", 11);

		// The HUD comes twice; the script keeps both copies alike.
		gm.mainPanel = new GameObject[2];
		gm.currentCoins = new Text[2];
		gm.bulletsLefttext = new Text[2];
		gm.enemiesKilledText = new GameObject[2];
		gm.currentlevelText = new GameObject[2];
		gm.healthbar = new GameObject[2];
		gm.currenthealth = new GameObject[2];
		gm.healthpurchaseBtn = new GameObject[2];
		gm.guiControls = new GameObject[2];
		gm.healthpurhaseText = new GameObject[2];
		gm.coinsDeducted = new GameObject[2];
		gm.textOutOfAmmo = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// The first HUD copy has no suffix and the second ends in 2, as in HUD and HUD2.
			string n = i == 0 ? "" : "2";
			gm.mainPanel[i] = Obj("HUD" + n);
			gm.currentCoins[i] = Label("CoinsText" + n, gm.mainPanel[i]).GetComponent<Text>();
			gm.bulletsLefttext[i] = Label("AmmoText" + n, gm.mainPanel[i]).GetComponent<Text>();
			gm.enemiesKilledText[i] = Label("KillsText" + n, gm.mainPanel[i]);
			gm.currentlevelText[i] = Label("LevelText" + n, gm.mainPanel[i]);
			gm.healthbar[i] = Obj("HealthBar" + n, gm.mainPanel[i]);
			gm.currenthealth[i] = Obj("Health" + n, gm.healthbar[i]);
			gm.currenthealth[i].AddComponent<Image>();
			gm.healthpurchaseBtn[i] = Animated("BuyHealthBtn" + n, gm.mainPanel[i]);
			gm.guiControls[i] = Animated("Controls" + n, gm.mainPanel[i]);
			// These messages, like CoinsDeducted, are made at the root and inactive rather than
			// under the HUD panel, so a panel's active state does not change theirs.
			gm.healthpurhaseText[i] = Label("HealthMessage" + n, null, "", false);
			gm.coinsDeducted[i] = Obj("CoinsDeducted" + n, null, false);
			gm.textOutOfAmmo[i] = Label("MessageText" + n, null, "", false);
		}
		gm.guiControlsbtns = Animated("ControlButtons");
		gm.shopBtn = Animated("ShopBtn");
		gm.fpsobject = Obj("FPSCounter", null, false);
		gm.textFps = Label("FPSText", null, "", false);

		gm.pausePanel = Obj("PausePanel", null, false);
		gm.pausePanelChinese = Obj("PausePanelChinese", null, false);
		gm.missionCompletePanel = new GameObject[] { Obj("MissionCompletePanel", null, false), Obj("MissionCompletePanel2", null, false) };
		gm.missionCompletePanelChinese = new GameObject[] { Obj("MissionCompletePanelChinese", null, false), Obj("MissionCompletePanelChinese2", null, false) };
		gm.missionFailedPanel = new GameObject[] { Obj("MissionFailedPanel", null, false), Obj("MissionFailedPanel2", null, false) };
		gm.missionFailedPanelChinese = new GameObject[] { Obj("MissionFailedPanelChinese", null, false), Obj("MissionFailedPanelChinese2", null, false) };
		// Only the first panel of each pair gets a slider. The two sliders of a pair share one
		// name, so a lookup by name such as Program's Find returns the active one when only one of
		// them is active.
		gm.loadingWindowSlider = new Slider[] {
			Obj("CompleteLoadingSlider", gm.missionCompletePanel[0]).AddComponent<Slider>(),
			Obj("CompleteLoadingSlider", gm.missionCompletePanelChinese[0]).AddComponent<Slider>() };
		gm.loadingsliderMissionFailed = new Slider[] {
			Obj("FailedLoadingSlider", gm.missionFailedPanel[0]).AddComponent<Slider>(),
			Obj("FailedLoadingSlider", gm.missionFailedPanelChinese[0]).AddComponent<Slider>() };
		// Each screen's pair of banners, in the language shown.
		GameObject[] bannerScreens = Chinese
			? new GameObject[] { gm.pausePanelChinese, gm.missionCompletePanelChinese[0], gm.missionFailedPanelChinese[0] }
			: new GameObject[] { gm.pausePanel, gm.missionCompletePanel[0], gm.missionFailedPanel[0] };
		gm.fbBanners = new GameObject[6];
		// Integer division pairs the banners with the screens: i = 0 and 1 go under the pause
		// panel, 2 and 3 under mission complete, 4 and 5 under mission failed.
		for (int i = 0; i < 6; i++)
			gm.fbBanners[i] = Obj("FbBanner" + i, bannerScreens[i / 2], false);

		gm.storePanel = Obj("StorePanel", null, false);
		gm.storePanelChinese = Obj("StorePanelChinese", null, false);
		gm.weaponBtns = WeaponButtons(gm.storePanel, "");
		gm.weaponBtnsChinese = WeaponButtons(gm.storePanelChinese, "Chinese");
		gm.coinsBarText = Label("StoreCoinsBar", gm.storePanel);
		gm.coinsBarTextChinese = Label("StoreCoinsBarChinese", gm.storePanelChinese);
		// Only the store of the shown language gets the gun stats, so the preview items and stat
		// labels exist once, unlike the weapon buttons above, which both stores get.
		GameObject gunStats = Obj("GunStats", Chinese ? gm.storePanelChinese : gm.storePanel);
		gm.shopItems = ShopItems(gunStats);
		gm.accuracyGunsText = Label("AccuracyText", gunStats).GetComponent<Text>();
		gm.magzineGunsText = Label("MagazineText", gunStats).GetComponent<Text>();
		gm.relaodGunsText = Label("ReloadText", gunStats).GetComponent<Text>();
		gm.selectBtn = Obj("SelectBtn", null, false);
		gm.purchasePopUp = PurchasePopUp("PurchasePopUp");
		gm.purchasePopUpChinese = PurchasePopUp("PurchasePopUpChinese");
	}
}
