using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Assets.SmartLocalization;

/// <summary>
/// Several panels exist once per language. The code picks the Chinese copy when
/// Application.systemLanguage is Chinese and the other copy otherwise. The arrays indexed 0 and 1
/// are written as a pair wherever this class changes them.
/// </summary>
public class GamePlayManager : MonoBehaviour {

	/// <summary>
	/// The two in-play HUD panels. They are hidden on pause and when a mission ends, and shown
	/// again on resume only while PlayerMovement.isReloadGunText is false.
	/// </summary>
	public GameObject[] mainPanel;

	/// <summary>
	/// False while paused or after a mission has ended, and true again on resume. This class only
	/// writes it.
	/// </summary>
	public bool isGameRunningStatus=true;

	public GameObject pausePanel;
	public GameObject pausePanelChinese;

	/// <summary>
	/// Slot 0 of this array and of its Chinese twin is what Update checks to decide whether the
	/// completion banners should rotate.
	/// </summary>
	public GameObject[] missionCompletePanel;
	public GameObject[] missionCompletePanelChinese;

	/// <summary>
	/// Shown by MissionFailedDialog. Slot 0 also drives the failure banner rotation in Update.
	/// </summary>
	public GameObject[] missionFailedPanel;
	public GameObject[] missionFailedPanelChinese;

	//For Mission Failed 
	public static bool isMissionFailed;

	//For pop up COmplete
	public static bool isMissionComplete ;

	//For pause
	public static bool isGamePause=false;

	/// <summary>
	/// Hidden for good once hit points reach 0 or the ammo check latches outOfAmmos.
	/// </summary>
	public GameObject[] healthbar;
	/// <summary>
	/// Set true only by ActivateButtons; this class never reads it.
	/// </summary>
	public bool areControlsAllowedd = false;

	//Stores no of enemies killed
	public static int NoOfEnemiesKilled;
	/// <summary>
	/// Denominator of the kills text, set in Start from the level's target. It stays 0 when the
	/// level number is outside 1 to 6.
	/// </summary>
	int TotalNoOfEnemies;

	/// <summary>
	/// Prefab spawned for the black fade when a mission ends. It must carry a LevelLoadFade
	/// component, because both end paths call FadeAndLoadLevel on it.
	/// </summary>
	public GameObject llf;
	/// <summary>
	/// Shared by the success and failure paths, so at most one fade object is spawned per scene
	/// even though both paths run every frame.
	/// </summary>
	private bool isFadeIn;
	GameObject fadeIn;


	/// <summary>
	/// Set in the inspector as fractions of the screen and turned into pixels once in Start. On a
	/// 1920x1080 screen the default 0.09 x 0.11 becomes 172.8 x 118.8 pixels.
	/// </summary>
	public  Rect pauseRect = new Rect (0,0,0.09f,0.11f);
	public  Rect healthRect = new Rect (0.112f,0,0.05f,0.11f);

	public  Rect pauseRect1 = new Rect (0,0,0.09f,0.11f);
	public  Rect healthRect1 = new Rect (0.112f,0,0.05f,0.11f);

	/// <summary>
	/// Pair of texts used for every end-of-mission message: the success text, the last-level text,
	/// the out-of-ammo text and the death text.
	/// </summary>
	public GameObject[] textOutOfAmmo;
	public GameObject[] enemiesKilledText;

	public   Rect shopRect = new Rect(0.112f,0,0.05f,0.11f);
	public   Rect shopRect1 = new Rect(0.112f,0,0.05f,0.11f);
	
	public GameObject zoomBtn;
	//Playerweapons script
	public PlayerWeapons playerWeaponsScript;

	/// <summary>
	/// Source of hitPoints. Update reads it every frame for the health sprite, and the health
	/// purchase overwrites it.
	/// </summary>
	public FPSPlayer fpsp;

	/// <summary>
	/// Static, so Start resets it; activezoomBtn sets it true.
	/// </summary>
	public static bool zoomActive = false;

	/// <summary>
	/// Latched true by the ammo check in Update. Only the menu and restart buttons clear it, and
	/// while it is true the failure branch of Update runs every frame.
	/// </summary>
	private bool outOfAmmos;
	

	/// <summary>
	/// False means a weapon swap is pending. OnselectBtnClick clears it, and the next Update
	/// applies MenuController.selectedWeapon to the weapon slots once and sets it back to true.
	/// </summary>
	private bool isWeaponSelection =true;



	//For reloading text
	public static bool isReloadGun;

	bool isPauseAds;
	bool isDeathAds;
	bool isCompleteAds;

	public GameObject callUnityAdScript;

	bool testingFpsScript;
	public GameObject fpsobject;
	public GameObject textFps;

	public Text[] bulletsLefttext;

	/// <summary>
	/// Indexed by hit points in whole hundreds. The health purchase sets 1000 hit points, which
	/// reads index 10, so the array has to reach that index.
	/// </summary>
	public Sprite[] playerHealthSprites;

	public GameObject[] weaponsBtns;

	public GameObject[] currenthealth;
	private float health;

	public GameObject[] currentlevelText;
	public GameObject reloadGunText;
	public GameObject enemieswave1;

	public AudioClip btnClickSound;

	public GameObject[] guiControls;

	public GameObject guiControlsbtns;

	/// <summary>
	/// Three pairs of banners. 0 and 1 rotate on the pause screen, 2 and 3 on mission complete, and
	/// 4 and 5 on mission failed.
	/// </summary>
	public GameObject[] fbBanners;
	/// <summary>
	/// Real time of the last banner swap for each screen. It is compared with
	/// Time.realtimeSinceStartup so the rotation keeps running while timeScale is 0.
	/// </summary>
	float tempTimeForBannerPause;
	float tempTimeForBannerComplete;
	float tempTimeForBannerFialed;

	public GameObject[] crouchBtns;


	/// <summary>
	/// Set by onNextBtnClick and reset by Start in the next scene. This class only writes it.
	/// </summary>
	public static bool isNextMission= false;
	public static bool isShop = false;


	/// <summary>
	/// Found by tag in Start. Update recolours it through its GUITexture every frame, and several
	/// methods toggle it, all without a null check.
	/// </summary>
	GameObject crossHair;

	public GameObject shopBtn;

	public GameObject purchasePopUpChinese;

	//FOR HEALTH PURCHASING
	public GameObject[] healthpurchaseBtn;
	public GameObject[] healthpurhaseText;
	public GameObject[] coinsDeducted;
	/// <summary>
	/// Guards the level reward so MissionCompleteDialog credits coins at most once per scene.
	/// </summary>
	private bool isAddCash;
	public Text[] currentCoins;

	public GameObject[] weaponBtns;
	public GameObject[] weaponBtnsChinese;
	public Text relaodGunsText;
	public Text magzineGunsText;
	public Text accuracyGunsText;
	public GameObject selectBtn;

	public GameObject purchasePopUp;

	/// <summary>
	/// Item chosen in the shop, read by onPurchasePopUpBuyBtnClick: 0 M1911, 1 AK47, 2 M4, 3
	/// SnipperGun, 4 MP5, 5 ShotGun. These codes differ both from the MenuController.selectedWeapon
	/// values and from the shopItems positions.
	/// </summary>
	private int weaponIndex;

	public GameObject coinsBarText;
	public GameObject coinsBarTextChinese;
	//FOR LOCKING THE WEAPON BUTTONS
	private bool isWeaponBtnsLock;

	/// <summary>
	/// Detail views for the shop. Each weapon button activates exactly one of them by position
	/// (M1911 0, AK47 1, M4 2, MP5 3, ShotGun 4, SnipperGun 5) and hides the rest.
	/// </summary>
	public GameObject[] shopItems;

	public GameObject storePanel;
	public GameObject storePanelChinese;
	public static bool isStore;

	/// <summary>
	/// Set once the scene has started to leave, by MissionCompleteDialog or MissionFailedDialog. It
	/// ensures the next-level or restart load is started only once.
	/// </summary>
	bool isnextbtn;

	//For LOading Winds
	private AsyncOperation asyncLoadingOperation;
	/// <summary>
	/// Both slider pairs follow the same asyncLoadingOperation.progress in Update. They stay where
	/// they are until a load button has run.
	/// </summary>
	public Slider[] loadingWindowSlider;

	public Slider[] loadingsliderMissionFailed;

	public GameObject fpsplayer;

#region Initial Calling Functions

	/// <summary>
	/// Lets the kill-target blocks in Update schedule missionComplete only once, although those
	/// blocks run on every frame while the target is met.
	/// </summary>
	bool isMissionCompleteOccured;
/// <summary>
/// Resets per-scene state. Static fields keep their values across scene loads, so every flag the
/// previous scene may have left set is cleared here before play starts.
/// </summary>
void Start () {
		// The previous scene may have left time frozen by timescale().
		Time.timeScale = 1 ;

		// The ammo checks in Update stay off until weaponcheck runs, 5 seconds from now.
		Invoke("weaponcheck",5);

		// Music plays only when musicstatus is 1. A missing key reads as 0 and keeps it stopped.
		if (PlayerPrefs.GetInt("musicstatus") == 1) {
			GetComponent<AudioSource> ().Play ();
		} else {
			GetComponent<AudioSource> ().Stop ();

		}

		isMissionCompleteOccured=false;

		isWeaponSelection = true;
		isStore=false;
		
		// Adjust button areas in the UI to fix resolution
		//OPTIONSBUTTONS
		pauseRect = new Rect (pauseRect.x*Screen.width, pauseRect.y*Screen.height, pauseRect.width*Screen.width, pauseRect.height*Screen.height);
		healthRect = new Rect (healthRect.x*Screen.width, healthRect.y*Screen.height, healthRect.width*Screen.width, healthRect.height*Screen.height);
		
		pauseRect1 = new Rect (pauseRect1.x*Screen.width, pauseRect1.y*Screen.height, pauseRect1.width*Screen.width, pauseRect1.height*Screen.height);
		healthRect1 = new Rect (healthRect1.x*Screen.width, healthRect1.y*Screen.height, healthRect1.width*Screen.width, healthRect1.height*Screen.height);
		shopRect = new Rect (shopRect.x*Screen.width, shopRect.y*Screen.height, shopRect.width*Screen.width, shopRect.height*Screen.height);
		shopRect1 = new Rect (shopRect1.x*Screen.width, shopRect1.y*Screen.height, shopRect1.width*Screen.width, shopRect1.height*Screen.height);
		


		isGamePause = false;
		isDeathAds = false;
		isCompleteAds = false;
		isFadeIn = false;
		isGameRunningStatus = true;
		isMissionComplete = false;
		isMissionFailed = false;
		isPauseAds = false;
		isAddCash = false;
		
		isnextbtn = false;


		// Both enemy activation indices are static, so they are set back to -1 whenever a scene
		// starts, as the load buttons also do.
		GroundEnemiesActivation.GroundEnemiesIndex = -1;
		GroundEnemiesActivation.GroundEnemiesIndexwave2 = -1;


		isNextMission = false;
		isShop = false;



		// The kills text starts as target / target for levels 1 to 6; a level-2 target of 10 would
		// show "10 / 10". NoOfEnemiesKilled is static, so for any other level it keeps its last
		// value.
		if (MenuController.CurrentLevel ==1) {
			NoOfEnemiesKilled=GameConstants.TARGET_KILLS_MISSION_LEVEL_1;
			TotalNoOfEnemies =GameConstants.TARGET_KILLS_MISSION_LEVEL_1;
		} else if (MenuController.CurrentLevel ==2) {
			NoOfEnemiesKilled=GameConstants.TARGET_KILLS_MISSION_LEVEL_2;
			TotalNoOfEnemies =GameConstants.TARGET_KILLS_MISSION_LEVEL_2;
		} else if (MenuController.CurrentLevel ==3) {
			NoOfEnemiesKilled=GameConstants.TARGET_KILLS_MISSION_LEVEL_3;
			TotalNoOfEnemies =GameConstants.TARGET_KILLS_MISSION_LEVEL_3;
		}else if (MenuController.CurrentLevel ==4) {
			NoOfEnemiesKilled=GameConstants.TARGET_KILLS_MISSION_LEVEL_4;
			TotalNoOfEnemies =GameConstants.TARGET_KILLS_MISSION_LEVEL_4;
		}else if (MenuController.CurrentLevel ==5) {
			NoOfEnemiesKilled=GameConstants.TARGET_KILLS_MISSION_LEVEL_5;
			TotalNoOfEnemies =GameConstants.TARGET_KILLS_MISSION_LEVEL_5;
		} else if (MenuController.CurrentLevel ==6) {
			NoOfEnemiesKilled=GameConstants.TARGET_KILLS_MISSION_LEVEL_6;
			TotalNoOfEnemies =GameConstants.TARGET_KILLS_MISSION_LEVEL_6;
		}


		// The first enemy wave appears 3 seconds into the level.
		Invoke ("enemieswave1act",3);
		// Set levelNo text
		currentlevelText[0].GetComponent<Text>().text  = string.Empty + MenuController.CurrentLevel;
		currentlevelText[1].GetComponent<Text>().text  = string.Empty + MenuController.CurrentLevel;

		zoomActive = false;
		outOfAmmos = false;
		
		//Wave 2 is not instantiated in the begining
		PlayerMovement.isEnemyScndWave = false;

		// Grants and equips the weapon chosen in the menu. Update uses the same mapping from
		// selectedWeapon to weaponOrder slot: 2→6, 3→3, 4→5, 5→4, 6→8. For 1 or any other value no
		// branch runs and the current weapon stays.
		if (MenuController.selectedWeapon == 2) {
			playerWeaponsScript.weaponOrder [6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
			StartCoroutine (playerWeaponsScript.SelectWeapon (6));	
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", true);

		} else if (MenuController.selectedWeapon == 3) {
			playerWeaponsScript.weaponOrder [3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
			StartCoroutine (playerWeaponsScript.SelectWeapon (3));	
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", true);

		}else if (MenuController.selectedWeapon == 4) {
			playerWeaponsScript.weaponOrder [5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
			StartCoroutine (playerWeaponsScript.SelectWeapon (5));	

		}else if (MenuController.selectedWeapon == 5) {
			playerWeaponsScript.weaponOrder [4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
			StartCoroutine (playerWeaponsScript.SelectWeapon (4));	
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", true);

		}else if (MenuController.selectedWeapon == 6) {
			playerWeaponsScript.weaponOrder [8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
			StartCoroutine (playerWeaponsScript.SelectWeapon (8));	
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", true);

		}
		// Runs for every selection, so the shop button animation also starts for selectedWeapon 4,
		// whose branch does not set it.
		shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", true);
		// The scene needs an object tagged crosshair, because Update and the dialogs use this
		// reference directly.
		crossHair = GameObject.FindGameObjectWithTag ("crosshair");

	
	}

	bool ischeckforweapon;
	/// <summary>
	/// Invoked once from Start. It switches on the ammo checks in Update for the rest of the scene.
	/// </summary>
	void weaponcheck(){
		ischeckforweapon = true;
	}

	/// <summary>
	/// Runs the per-frame steps in a fixed order: HUD refresh, pending weapon swap, Escape
	/// handling, ammo check, kill-target check, the success and failure transitions, pause locking,
	/// the health button and banner rotation.
	/// </summary>
	void Update () {

		// Logs the five mission activation preferences on every frame.
		print ("Mission2ActivationStatus:" + PlayerPrefs.GetInt ("Mission2ActivationStatus") + " /Mission3ActivationStatus:"+PlayerPrefs.GetInt("Mission3ActivationStatus")+" /Mission4ActivationStatus:"+PlayerPrefs.GetInt("Mission4ActivationStatus")+" /Mission5ActivationStatus:"+PlayerPrefs.GetInt("Mission5ActivationStatus")+" /Mission6ActivationStatus:"+PlayerPrefs.GetInt("Mission6ActivationStatus"));


		// asyncLoadingOperation is set only by the menu, next-level and restart buttons, so the
		// sliders move only after one of those has started a load.
		if (asyncLoadingOperation != null) {
			loadingsliderMissionFailed [0].value = loadingsliderMissionFailed [1].value = loadingWindowSlider [0].value = loadingWindowSlider [1].value = asyncLoadingOperation.progress;
		}
		// Only the coins bar of the current language is updated.
		if (Application.systemLanguage == SystemLanguage.Chinese) {
			coinsBarTextChinese.GetComponent<Text> ().text = string.Empty + PlayerPrefs.GetInt ("totalCoins");

		} else {


			coinsBarText.GetComponent<Text> ().text = string.Empty + PlayerPrefs.GetInt ("totalCoins");
		}

		// Applies a pending shop choice once per OnselectBtnClick. The chosen slot gets haveWeapon
		// true, the other four purchasable slots get false, and then it is equipped.
		// selectedWeapon 1 clears all five and equips slot 2. Slot 2 is never revoked in this
		// block.
		if (MenuController.selectedWeapon == 2 && !isWeaponSelection) {
			playerWeaponsScript.weaponOrder [6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			playerWeaponsScript.weaponOrder [3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			StartCoroutine (playerWeaponsScript.SelectWeapon (6));	
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", true);

			isWeaponSelection = true;
        } else if (MenuController.selectedWeapon == 3 && !isWeaponSelection) {

			playerWeaponsScript.weaponOrder [3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
			playerWeaponsScript.weaponOrder [6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			StartCoroutine (playerWeaponsScript.SelectWeapon (3));	
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", true);

			isWeaponSelection = true;
		}else if (MenuController.selectedWeapon == 4 && !isWeaponSelection) {
			playerWeaponsScript.weaponOrder [5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
			playerWeaponsScript.weaponOrder [3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			StartCoroutine (playerWeaponsScript.SelectWeapon (5));	
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", true);

			isWeaponSelection = true;
		}else if (MenuController.selectedWeapon == 5 && !isWeaponSelection) {
			playerWeaponsScript.weaponOrder [4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
			playerWeaponsScript.weaponOrder [3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			StartCoroutine (playerWeaponsScript.SelectWeapon (4));	
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", true);

			isWeaponSelection = true;
		}else if (MenuController.selectedWeapon == 6 && !isWeaponSelection) {
			playerWeaponsScript.weaponOrder [8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
			playerWeaponsScript.weaponOrder [3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			StartCoroutine (playerWeaponsScript.SelectWeapon (8));	
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", true);

			isWeaponSelection = true;
		}else if (MenuController.selectedWeapon == 1 && !isWeaponSelection) {

			playerWeaponsScript.weaponOrder [8].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [3].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [5].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [4].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [6].gameObject.GetComponent<WeaponBehavior>().haveWeapon = false;
			playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior>().haveWeapon = true;
			StartCoroutine (playerWeaponsScript.SelectWeapon (2));	
			isWeaponSelection = true;
		}

		// Shows loaded / reserve for the current weapon. With 7 bulletsLeft and 30 ammo it reads
		// "7 / 30".
		bulletsLefttext [0].GetComponent<Text> ().text = playerWeaponsScript.weaponOrder [playerWeaponsScript.currentWeapon].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft + " / " + playerWeaponsScript.weaponOrder [playerWeaponsScript.currentWeapon].gameObject.GetComponent<WeaponBehavior> ().ammo;

		bulletsLefttext [1].GetComponent<Text> ().text = playerWeaponsScript.weaponOrder [playerWeaponsScript.currentWeapon].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft + " / " + playerWeaponsScript.weaponOrder [playerWeaponsScript.currentWeapon].gameObject.GetComponent<WeaponBehavior> ().ammo;


		// WeaponUnlocking buttons	
		if (PlayerPrefs.HasKey("AK47unlocked")) {

			// Lock icons disappear as soon as the unlock key exists, whatever its stored value.
			// Only the button set of the current language is touched.
			if (Application.systemLanguage == SystemLanguage.Chinese) {
				weaponBtnsChinese [0].transform.FindChild ("AK47Lock").gameObject.SetActive (false);
			} else {
				weaponBtns [0].transform.FindChild ("AK47Lock").gameObject.SetActive (false);

			}
		}
		if (PlayerPrefs.HasKey("M4unlocked")) {
			if (Application.systemLanguage == SystemLanguage.Chinese) {

				weaponBtnsChinese [1].transform.FindChild ("M4Lock").gameObject.SetActive (false);
			} else {
				weaponBtns [1].transform.FindChild ("M4Lock").gameObject.SetActive (false);
			}
		}
		if (PlayerPrefs.HasKey("SnipperGununlocked")) {
			if (Application.systemLanguage == SystemLanguage.Chinese) {

				weaponBtnsChinese [4].transform.FindChild ("SnipperGunLock").gameObject.SetActive (false);
			} else {
				weaponBtns [4].transform.FindChild ("SnipperGunLock").gameObject.SetActive (false);
			}
		}
		if (PlayerPrefs.HasKey("MP5unlocked")) {
			if (Application.systemLanguage == SystemLanguage.Chinese) {

				weaponBtnsChinese [2].transform.FindChild ("MP5Lock").gameObject.SetActive (false);
			} else {
				weaponBtns [2].transform.FindChild ("MP5Lock").gameObject.SetActive (false);
			}
		}
		if (PlayerPrefs.HasKey("ShotGununlocked")) {
			if (Application.systemLanguage == SystemLanguage.Chinese) {

				weaponBtnsChinese [3].transform.FindChild ("ShotGunLock").gameObject.SetActive (false);
			} else {
				weaponBtns [3].transform.FindChild ("ShotGunLock").gameObject.SetActive (false);
			}
		}



		// Both coin texts mirror totalCoins every frame, so purchases and rewards appear on the
		// next frame.
		currentCoins [0].GetComponent<Text> ().text = string.Empty + PlayerPrefs.GetInt ("totalCoins");
		currentCoins [1].GetComponent<Text> ().text = string.Empty + PlayerPrefs.GetInt ("totalCoins");

		// Forced to red on every frame, which overrides any colour set elsewhere.
		crossHair.GetComponent<GUITexture> ().color = Color.red;
		//For Kills Text
		enemiesKilledText [0].GetComponent<Text> ().text = string.Empty + NoOfEnemiesKilled + " / " + TotalNoOfEnemies;
		enemiesKilledText [1].GetComponent<Text> ().text = string.Empty + NoOfEnemiesKilled + " / " + TotalNoOfEnemies;

		// Escape does nothing once a mission has ended. The four checks below react to the same
		// key press: pause, resume, close the store, and close the purchase pop-up.
		if (!isMissionFailed && !isMissionComplete) {


			if (Input.GetKeyDown (KeyCode.Escape) && !isGamePause && !storePanel.activeInHierarchy && !storePanelChinese.activeInHierarchy) {
				if (Application.systemLanguage == SystemLanguage.Chinese) {
					
					pausePanelChinese.SetActive (true);
				} else {
					pausePanel.SetActive (true);
				}
				mainPanel [0].SetActive (false);
				mainPanel [1].SetActive (false);
				isGameRunningStatus = false;

				isGamePause = true;
				crossHair.SetActive (false);
				GetComponent<AudioSource> ().Pause ();

				// The control animators are switched off while paused; animatorcontrols switches
				// them back on.
				guiControls [0].GetComponent<Animator> ().enabled = false;
				guiControls [1].GetComponent<Animator> ().enabled = false;
				guiControlsbtns.GetComponent<Animator> ().enabled = false;

				Invoke ("timescale", 0f);
			} else if (Input.GetKeyDown (KeyCode.Escape) && isGamePause && !storePanel.activeInHierarchy && !storePanelChinese.activeInHierarchy) {
				// Resume restores time first. Showing the HUD and unlocking controls are skipped
				// while a reload prompt is up.
				Time.timeScale = 1;

				pausePanel.SetActive (false);
				pausePanelChinese.SetActive (false);

				if (!PlayerMovement.isReloadGunText) {
					mainPanel [0].SetActive (true);
					mainPanel [1].SetActive (true);
					InputControl.lockControls = false;
				} else {
					mainPanel [0].SetActive (false);
					mainPanel [1].SetActive (false);
				}
				crossHair.SetActive (true);
				isGamePause = false;
				isGameRunningStatus = true;
				animatorcontrols ();
				if (PlayerPrefs.GetInt("musicstatus") == 1) {
				GetComponent<AudioSource> ().Play ();
				}
				if (PlayerPrefs.GetInt("soundstatus") == 1) {
					// Needs an object tagged soundManager. Its AudioSource is enabled only when
					// soundstatus is 1.
					GameObject.FindGameObjectWithTag("soundManager").GetComponent<AudioSource>().enabled =true;
				}
				isPauseAds = false;

			}
			// Escape closes the store only when no purchase pop-up is on top of it. With a pop-up
			// open, the next check closes just the pop-up, so one press never closes both.
			if (Input.GetKeyDown (KeyCode.Escape) && (storePanel.activeInHierarchy || storePanelChinese.activeInHierarchy) && !purchasePopUp.activeInHierarchy && !purchasePopUpChinese.activeInHierarchy) {
				backFromStorePanel();
				InputControl.lockControls = false;
			}
			if (Input.GetKeyDown (KeyCode.Escape) && (purchasePopUp.activeInHierarchy || purchasePopUpChinese.activeInHierarchy)) {
				onPurchasePopUpCrossBtnClick();
			}


		
				}

		// Runs from 5 seconds after Start. If the chosen weapon is completely empty (bulletsLeft +
		// ammo == 0), the choice falls back to selectedWeapon 1 and slot 2. Otherwise outOfAmmos
		// is latched when both the chosen weapon and slot 2 are empty. For example, with
		// selectedWeapon 2 and slot 6 at 0/0, the code switches to slot 2, and from the next frame
		// only slot 2 is checked, in the final else.
		if (ischeckforweapon) {
			if (MenuController.selectedWeapon == 2) {
				if (playerWeaponsScript.weaponOrder [6].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft + playerWeaponsScript.weaponOrder [6].gameObject.GetComponent<WeaponBehavior> ().ammo == 0) {
					MenuController.selectedWeapon = 1;
					StartCoroutine(playerWeaponsScript.SelectWeapon(2));
				}else{
			if ( playerWeaponsScript.weaponOrder [6].gameObject.GetComponent<WeaponBehavior> ().ammo  + playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior> ().ammo == 0  && playerWeaponsScript.weaponOrder [6].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft + playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft == 0) {
						outOfAmmos = true;
					}
				}
			
			} else if (MenuController.selectedWeapon == 3) {
			if (playerWeaponsScript.weaponOrder [3].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft + playerWeaponsScript.weaponOrder [3].gameObject.GetComponent<WeaponBehavior> ().ammo == 0) {
				MenuController.selectedWeapon = 1;
				StartCoroutine (playerWeaponsScript.SelectWeapon (2));
			} else {
				if (playerWeaponsScript.weaponOrder [3].gameObject.GetComponent<WeaponBehavior> ().ammo + playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior> ().ammo == 0 && playerWeaponsScript.weaponOrder [3].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft + playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft == 0) {
						outOfAmmos = true;
					}
				}
			}else if (MenuController.selectedWeapon == 4) {
			if (playerWeaponsScript.weaponOrder [5].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft + playerWeaponsScript.weaponOrder [5].gameObject.GetComponent<WeaponBehavior> ().ammo == 0) {
				MenuController.selectedWeapon = 1;
				StartCoroutine (playerWeaponsScript.SelectWeapon (2));
			} else {
				if (playerWeaponsScript.weaponOrder [5].gameObject.GetComponent<WeaponBehavior> ().ammo + playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior> ().ammo == 0 && playerWeaponsScript.weaponOrder [5].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft + playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft == 0) {
						outOfAmmos = true;
					}
				}
			}else if (MenuController.selectedWeapon == 5) {
			if (playerWeaponsScript.weaponOrder [4].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft + playerWeaponsScript.weaponOrder [4].gameObject.GetComponent<WeaponBehavior> ().ammo == 0) {
				MenuController.selectedWeapon = 1;
				StartCoroutine (playerWeaponsScript.SelectWeapon (2));
			} else {
				if (playerWeaponsScript.weaponOrder [4].gameObject.GetComponent<WeaponBehavior> ().ammo + playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior> ().ammo == 0 && playerWeaponsScript.weaponOrder [4].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft + playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft == 0) {
						outOfAmmos = true;
					}
				}
			}else if (MenuController.selectedWeapon == 6) {
			if (playerWeaponsScript.weaponOrder [8].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft + playerWeaponsScript.weaponOrder [8].gameObject.GetComponent<WeaponBehavior> ().ammo == 0) {
				MenuController.selectedWeapon = 1;
				StartCoroutine (playerWeaponsScript.SelectWeapon (2));
			} else {
				if (playerWeaponsScript.weaponOrder [8].gameObject.GetComponent<WeaponBehavior> ().ammo + playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior> ().ammo == 0 && playerWeaponsScript.weaponOrder [8].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft + playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft == 0) {
						outOfAmmos = true;
					}
				}
			} else {
				// selectedWeapon 1, or any unmapped value, checks slot 2 alone.
				if (playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior> ().ammo == 0 && playerWeaponsScript.weaponOrder [2].gameObject.GetComponent<WeaponBehavior> ().bulletsLeft == 0) {
					outOfAmmos = true;
				}
			}
		}

  // Success check. It holds only while WeaponBehavior.enemiesKillCounter equals the current
  // level's target exactly. The block runs on every frame while that is true, so the message and
  // locks are reapplied each time, but missionComplete is scheduled just once, 2 seconds later.
  // The level-1 check stands apart from the chain below, but only one level can match.
  if(WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_1 && MenuController.CurrentLevel == 1){
		
			if (Application.systemLanguage == SystemLanguage.Chinese) {

				textOutOfAmmo [0].GetComponent<Text> ().text = "做得好";
				textOutOfAmmo [1].GetComponent<Text> ().text = "做得好";
			} else {
				textOutOfAmmo [0].GetComponent<Text> ().text = "WELLDONE";
				textOutOfAmmo [1].GetComponent<Text> ().text = "WELLDONE";
			}
				
			textOutOfAmmo[0].SetActive(true);
		textOutOfAmmo[1].SetActive(true);

			if (!isMissionCompleteOccured) {
				Invoke ("missionComplete",2f);
				isMissionCompleteOccured=true;
			}
			Invoke("animatorcontrols",0);

			guiControls [0].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControls [1].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControlsbtns.GetComponent<Animator> ().SetBool ("btnControlsActv", true);
			// Stops the shop button animation for the rest of the mission.
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", false);
			// Controls stay locked from here until a scene-loading button unlocks them.
			InputControl.lockControls = true;
		}

		// Levels 2 to 6 repeat the same steps with their own targets. Levels 5 and 6 do not
		// re-enable the animators and leave the shop button animation as it is.
		if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_2 && MenuController.CurrentLevel == 2) {
			if (Application.systemLanguage == SystemLanguage.Chinese) {
				
				textOutOfAmmo [0].GetComponent<Text> ().text = "做得好";
				textOutOfAmmo [1].GetComponent<Text> ().text = "做得好";
			} else {
				textOutOfAmmo [0].GetComponent<Text> ().text = "WELLDONE";
				textOutOfAmmo [1].GetComponent<Text> ().text = "WELLDONE";
			}
			
			textOutOfAmmo[0].SetActive(true);
			textOutOfAmmo[1].SetActive(true);
			if (!isMissionCompleteOccured) {
				Invoke ("missionComplete",2f);
				isMissionCompleteOccured=true;

			}
			Invoke("animatorcontrols",0);
			guiControls [1].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControls [0].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControlsbtns.GetComponent<Animator> ().SetBool ("btnControlsActv", true);
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", false);
			InputControl.lockControls = true;

		}
		else if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_3 && MenuController.CurrentLevel == 3) {
			if (Application.systemLanguage == SystemLanguage.Chinese) {
				
				textOutOfAmmo [0].GetComponent<Text> ().text = "做得好";
				textOutOfAmmo [1].GetComponent<Text> ().text = "做得好";
			} else {
				textOutOfAmmo [0].GetComponent<Text> ().text = "WELLDONE";
				textOutOfAmmo [1].GetComponent<Text> ().text = "WELLDONE";
			}
			
			textOutOfAmmo[0].SetActive(true);
			textOutOfAmmo[1].SetActive(true);
			if (!isMissionCompleteOccured) {
				Invoke ("missionComplete",2f);
				isMissionCompleteOccured=true;

			}
			Invoke("animatorcontrols",0);
			guiControls [0].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControls [1].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControlsbtns.GetComponent<Animator> ().SetBool ("btnControlsActv", true);
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", false);
			InputControl.lockControls = true;

		}
		else if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_4 && MenuController.CurrentLevel == 4) {
			
			if (Application.systemLanguage == SystemLanguage.Chinese) {
				
				textOutOfAmmo [0].GetComponent<Text> ().text = "做得好";
				textOutOfAmmo [1].GetComponent<Text> ().text = "做得好";
			} else {
				textOutOfAmmo [0].GetComponent<Text> ().text = "WELLDONE";
				textOutOfAmmo [1].GetComponent<Text> ().text = "WELLDONE";
			}
			
			textOutOfAmmo[0].SetActive(true);
			textOutOfAmmo[1].SetActive(true);
			if (!isMissionCompleteOccured) {
				Invoke ("missionComplete",2f);
				isMissionCompleteOccured=true;

			}
			Invoke("animatorcontrols",0);
			guiControls [1].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControls [0].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControlsbtns.GetComponent<Animator> ().SetBool ("btnControlsActv", true);
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", false);
			InputControl.lockControls = true;

		}else if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_5 && MenuController.CurrentLevel == 5) {
			if (Application.systemLanguage == SystemLanguage.Chinese) {
				
				textOutOfAmmo [0].GetComponent<Text> ().text = "做得好";
				textOutOfAmmo [1].GetComponent<Text> ().text = "做得好";
			} else {
				textOutOfAmmo [0].GetComponent<Text> ().text = "WELLDONE";
				textOutOfAmmo [1].GetComponent<Text> ().text = "WELLDONE";
			}
			
			textOutOfAmmo[0].SetActive(true);
			textOutOfAmmo[1].SetActive(true);
			if (!isMissionCompleteOccured) {
				Invoke ("missionComplete",2f);
				isMissionCompleteOccured=true;

			}
			guiControls [1].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControls [0].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControlsbtns.GetComponent<Animator> ().SetBool ("btnControlsActv", true);
			InputControl.lockControls = true;

		}
		else if (WeaponBehavior.enemiesKillCounter == GameConstants.TARGET_KILLS_MISSION_LEVEL_6 && MenuController.CurrentLevel == 6) {
			// The last level shows a different message and waits 3.5 seconds before
			// missionComplete.
			if (Application.systemLanguage == SystemLanguage.Chinese) {
				
				textOutOfAmmo [0].GetComponent<Text> ().text = "更多水平很快到来";
				textOutOfAmmo [1].GetComponent<Text> ().text = "更多水平很快到来";
			} else {
				textOutOfAmmo [0].GetComponent<Text> ().text = "MORE LEVELS ARE COMING SOON";
				textOutOfAmmo [1].GetComponent<Text> ().text = "MORE LEVELS ARE COMING SOON";
			}
			
			textOutOfAmmo[0].SetActive(true);
			textOutOfAmmo[1].SetActive(true);
			if (!isMissionCompleteOccured) {
				Invoke ("missionComplete",3.5f);
				isMissionCompleteOccured=true;

			}
			guiControls [0].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControls [1].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControlsbtns.GetComponent<Animator> ().SetBool ("btnControlsActv", true);
			InputControl.lockControls = true;

		}
		// missionComplete sets this flag through Invoke. Clearing it again here makes the block
		// run once: it spawns the fade, which is destroyed after 1 second, and schedules
		// MissionCompleteDialog 0.85 seconds later.
		if (isMissionComplete) {
			
			if (!isFadeIn) {
				isFadeIn = true;
				// Spawned at this object's position and rotation, and kept in fadeIn so the
				// dialogs can destroy it.
				fadeIn = Instantiate(llf, transform.position, transform.rotation) as GameObject;
				fadeIn.GetComponent<LevelLoadFade>().FadeAndLoadLevel(Color.black,5.0f, false );
				Destroy(fadeIn, 1);
			}

			Invoke ("MissionCompleteDialog", 0.85f);
			isMissionComplete = false;
			mainPanel [0].SetActive (false);
			mainPanel [1].SetActive (false);
			GetComponent<AudioSource> ().Pause ();
			isGameRunningStatus = false;
		}
		// hitPoints is read every frame. A value of 0 or less, or the ammo latch, switches to the
		// failure branch.
		health = fpsp.GetComponent<FPSPlayer>().hitPoints;
		if (health > 0 && outOfAmmos != true && isMissionComplete!=true) {
			// The sprite index is hit points in whole hundreds: 750 gives (int)750 / 100 = 7.
			currenthealth [0].GetComponent<Image> ().sprite = playerHealthSprites [(int)health / 100];
			currenthealth [1].GetComponent<Image> ().sprite = playerHealthSprites [(int)health / 100];
		} else {
			// Failure branch, run on every frame while the player is dead or out of ammo. When
			// both hold, the out-of-ammo message wins.
			healthbar [0].SetActive (false);
			healthbar[1].SetActive (false);
			if (outOfAmmos) {
				if (Application.systemLanguage == SystemLanguage.Chinese) {

				textOutOfAmmo [0].GetComponent<Text> ().text = "弹尽粮绝";
				textOutOfAmmo [1].GetComponent<Text> ().text = "弹尽粮绝";
			} else {
				textOutOfAmmo [0].GetComponent<Text> ().text = "OUT OF AMMO";
				textOutOfAmmo [1].GetComponent<Text> ().text = "OUT OF AMMO";
				}
			} else {
				if (Application.systemLanguage == SystemLanguage.Chinese) {

					textOutOfAmmo [0].GetComponent<Text> ().text = "你死了";
					textOutOfAmmo [1].GetComponent<Text> ().text = "你死了";
				} else {
					textOutOfAmmo [0].GetComponent<Text> ().text = "YOU DIED";
					textOutOfAmmo [1].GetComponent<Text> ().text = "YOU DIED";
				
				}
                
			}
			textOutOfAmmo [0].SetActive (true);
			textOutOfAmmo [1].SetActive (true);
			// Scheduled once: this block runs every frame until the restart loads.
			if (!isMissionFailed && !IsInvoking ("missionfailed")) {
				Invoke ("missionfailed", 2f);
			}

			// Hides the whole weapons object for the rest of the scene.
			playerWeaponsScript.gameObject.SetActive (false);


			Invoke("animatorcontrols",0);
			guiControls [0].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControls [1].GetComponent<Animator> ().SetBool ("conrolsactive", true);
			guiControlsbtns.GetComponent<Animator> ().SetBool ("btnControlsActv", true);
			shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", false);
			InputControl.lockControls = true;

			// Unlike the success path, this fade has no timed Destroy; MissionFailedDialog
			// destroys it.
			if (!isFadeIn) {
				
				fadeIn = Instantiate(llf, transform.position, transform.rotation) as GameObject;
				fadeIn.GetComponent<LevelLoadFade>().FadeAndLoadLevel(Color.black,5.0f, false );
				isFadeIn = true;
			}
		}

		//MissionFailed
		if (isMissionFailed) {
			
			// isMissionFailed is set by missionfailed 2 seconds after failing. This block then
			// runs on every frame until the restart load replaces the scene.
			mainPanel [0].SetActive (false);
			mainPanel [1].SetActive (false);
			GetComponent<AudioSource> ().Pause ();
			isGameRunningStatus = false;
		
			// isnextbtn is set by the first dialog, so it is scheduled only once.
			if (!isnextbtn && !IsInvoking ("MissionFailedDialog")) {
				Invoke ("MissionFailedDialog", 0.85f);
			}
		}
		// Controls are re-locked on every frame while paused, until resume clears isGamePause.
		if (isGamePause  && !isMissionFailed && !isMissionComplete) {
			InputControl.lockControls = true;

			if (!isPauseAds) {
				isPauseAds=true;
				

			}

		}

		// At 200 hit points or less the buy-health button's animator runs; above that it is
		// stopped.
		if (health <= 200 ) {
			healthpurchaseBtn [0].GetComponent<Animator> ().enabled = true;
			healthpurchaseBtn [1].GetComponent<Animator> ().enabled = true;
		} else {
			healthpurchaseBtn [0].GetComponent<Animator> ().enabled = false;
			healthpurchaseBtn [1].GetComponent<Animator> ().enabled = false;
		}

		// The pause, mission complete and mission failed screens alternate their banners while
		// they show.
		if (pausePanel.activeInHierarchy || pausePanelChinese.activeInHierarchy) {
			bannerChangePause ();
		}
		if (missionCompletePanel [0].activeInHierarchy || missionCompletePanelChinese [0].activeInHierarchy) {
			bannerChangeComplete ();
		}
		if (missionFailedPanel [0].activeInHierarchy || missionFailedPanelChinese [0].activeInHierarchy) {
			bannerChangeFailed ();
		}

	}
#endregion

	/// <summary>
	/// Re-enables the control animators that pausing switches off, on resume. When a mission ends
	/// it is used with a delay of 0 so the parameter changes in the same frame are applied.
	/// </summary>
	void animatorcontrols(){
		guiControls [0].GetComponent<Animator> ().enabled = true;
		guiControls [1].GetComponent<Animator> ().enabled = true;
		guiControlsbtns.GetComponent<Animator> ().enabled = true;
	}

	IEnumerator delayads(){
		for (int i = 0; i < 25; i++) { 
			yield return new WaitForSeconds (0);
		}
	}

    /// <summary>
    /// Alternates banners 0 and 1 once per second of real time. Trace: tempTime starts at 0, so
    /// banner 0 is shown and tempTime is set; the second check fails because less than a second has
    /// passed; a second later banner 1 replaces it. Real time is used because the pause screen runs
    /// with timeScale 0.
    /// </summary>
    void bannerChangePause()
    {
		if (!fbBanners[0].activeInHierarchy && tempTimeForBannerPause+1 < Time.realtimeSinceStartup)
        {
			fbBanners[1].SetActive(false);
			fbBanners[0].SetActive(true);
			tempTimeForBannerPause = Time.realtimeSinceStartup;
        }

		if (!fbBanners[1].activeInHierarchy && tempTimeForBannerPause+1 < Time.realtimeSinceStartup)
        {
			fbBanners[0].SetActive(false);
			fbBanners[1].SetActive(true);
			tempTimeForBannerPause = Time.realtimeSinceStartup;
        }
    }

	/// <summary>
	/// Same one-second alternation for banners 2 and 3, with its own timestamp, while the
	/// completion panel shows.
	/// </summary>
	void bannerChangeComplete()
	{
		if (!fbBanners[2].activeInHierarchy && tempTimeForBannerComplete+1 < Time.realtimeSinceStartup)
		{
			fbBanners[3].SetActive(false);
			fbBanners[2].SetActive(true);
			tempTimeForBannerComplete = Time.realtimeSinceStartup;
		}
		
		if (!fbBanners[3].activeInHierarchy && tempTimeForBannerComplete+1 < Time.realtimeSinceStartup)
		{
			fbBanners[2].SetActive(false);
			fbBanners[3].SetActive(true);
			tempTimeForBannerComplete = Time.realtimeSinceStartup;
		}
	}
	
	/// <summary>
	/// Same one-second alternation for banners 4 and 5, with its own timestamp, while the failure
	/// panel shows.
	/// </summary>
	void bannerChangeFailed()
	{
		if (!fbBanners[4].activeInHierarchy && tempTimeForBannerFialed+1 < Time.realtimeSinceStartup)
		{
			fbBanners[5].SetActive(false);
			fbBanners[4].SetActive(true);
			tempTimeForBannerFialed = Time.realtimeSinceStartup;
		}
		
		if (!fbBanners[5].activeInHierarchy && tempTimeForBannerFialed+1 < Time.realtimeSinceStartup)
		{
			fbBanners[4].SetActive(false);
			fbBanners[5].SetActive(true);
			tempTimeForBannerFialed = Time.realtimeSinceStartup;
		}
	}


	


    /// <summary>
    /// Opens a fixed web page in the system browser.
    /// </summary>
    public void onFbBtnClick()
    {
        Application.OpenURL("https://www.facebook.com/examplestudio");
    }

	/// <summary>
	/// Invoked by Start 3 seconds after the level begins.
	/// </summary>
	void enemieswave1act(){
		enemieswave1.SetActive (true);
	}
	#region Game Related Popup-DIALOGBOX FUNCTIONS
	void gamepause()
	{
		isGamePause = true;
	}
	/// <summary>
	/// Invoked by the kill-target check. Update picks up the flag on its next pass.
	/// </summary>
	void missionComplete()
	{
		isMissionComplete = true;
		
	}

	/// <summary>
	/// Sets the static zoomActive flag, which other scripts can read.
	/// </summary>
	void activezoomBtn()
	{
		zoomActive = true;
	}
		

	/// <summary>
	/// Shows the completion panel, pays the level reward and moves on at once. The reward applies
	/// only when the loaded scene index is the level number plus 1, from level 1 in scene 2 to
	/// level 6 in scene 7. Each reward (2000, 3000, 5000, 6000, 7000 or 8000 coins) is guarded by
	/// isAddCash. Levels 1 to 5 mark the next mission active and call onNextBtnClick; level 6
	/// returns to the menu through onMenuBtnClick.
	/// </summary>
	void MissionCompleteDialog()
	{

		// Removes the fade spawned by Update, if it has not already been destroyed.
		Destroy(fadeIn, 0);
		
		if (Application.systemLanguage == SystemLanguage.Chinese) {
			
			missionCompletePanelChinese [0].SetActive (true);
			missionCompletePanelChinese [1].SetActive (true);
		} else {
			missionCompletePanel [0].SetActive (true);
			missionCompletePanel [1].SetActive (true);
		}
		crossHair.SetActive (false);

		if (MenuController.CurrentLevel == 1) {
			if (Application.loadedLevel == 2) {
				if (!isAddCash) {
					// With 1500 coins stored, finishing level 1 leaves 3500.
					PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins") + 2000);
					isAddCash = true;
				}
				if (PlayerPrefs.GetInt("Mission2ActivationStatus") != 1) {
					PlayerPrefs.SetInt ("Mission2ActivationStatus", 1);
				}
				if (!isnextbtn) {
					
					onNextBtnClick ();
					isnextbtn = true;
				}
				
			}
		} else if (MenuController.CurrentLevel == 2) {
			if (Application.loadedLevel == 3) {
				
				if (!isAddCash) {
					PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins") + 3000);
					isAddCash = true;
				}

				
				if (PlayerPrefs.GetInt("Mission3ActivationStatus") != 1  ) {
					PlayerPrefs.SetInt ("Mission3ActivationStatus", 1);
				}
				if (!isnextbtn) {
					
					onNextBtnClick ();
					isnextbtn = true;
				}
			}
		} else if (MenuController.CurrentLevel == 3) {
			if (Application.loadedLevel == 4) {
				if (!isAddCash) {
					PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins") + 5000);
					isAddCash = true;
				}
				if (PlayerPrefs.GetInt("Mission4ActivationStatus") != 1) {
					PlayerPrefs.SetInt ("Mission4ActivationStatus", 1);
				}
				if (!isnextbtn) {
					
					onNextBtnClick ();
					isnextbtn = true;
				}
			}
		}else if (MenuController.CurrentLevel == 4) {
			if (Application.loadedLevel == 5) {
				if (!isAddCash) {
					PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins") + 6000);
					isAddCash = true;
				}
				if (!isnextbtn) {
					
					onNextBtnClick ();
					isnextbtn = true;
				}
				
				if (PlayerPrefs.GetInt("Mission5ActivationStatus") != 1) {
					PlayerPrefs.SetInt ("Mission5ActivationStatus", 1);
				}
				
			}
		} else if (MenuController.CurrentLevel == 5) {
			if (Application.loadedLevel == 6) {
				if (!isAddCash) {
					PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins") + 7000);
					isAddCash = true;
				}
				if (!isnextbtn) {
					
					onNextBtnClick ();
					isnextbtn = true;
				}
				
				if (PlayerPrefs.GetInt("Mission6ActivationStatus") != 1) {
					PlayerPrefs.SetInt ("Mission6ActivationStatus", 1);
				}
			}
			
		} else if (MenuController.CurrentLevel == 6) {
			if (Application.loadedLevel == 7) {
				if (!isAddCash) {
					PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins") + 8000);
					isAddCash = true;
				}
				if (!isnextbtn) {
					
					onMenuBtnClick ();
					isnextbtn = true;
				}
			}
		}
		if (!isCompleteAds) {
			
			if (!PlayerPrefs.HasKey("RemoveAds")) {
		}
			isCompleteAds = true;
		}
		// Freezes time 0.1 seconds later, after onNextBtnClick or onMenuBtnClick has set it back
		// to 1.
		Invoke ("timescale", 0.1f);
	}

	/// <summary>
	/// Invoked by the failure branch of Update 2 seconds after failing.
	/// </summary>
	void missionfailed(){
		isMissionFailed=true;
		
	}

	/// <summary>
	/// Shows the failure panel and restarts the current scene. Update invokes it 0.85 seconds after
	/// it sees isMissionFailed.
	/// </summary>
	void MissionFailedDialog()
	{
		crossHair.SetActive(false);


		Destroy(fadeIn, 0);


		if (Application.systemLanguage == SystemLanguage.Chinese) {
			
			missionFailedPanelChinese [0].SetActive (true);
			missionFailedPanelChinese [1].SetActive (true);
		} else {
			missionFailedPanel [0].SetActive (true);
			missionFailedPanel [1].SetActive (true);
		}
		
		// Losing restarts automatically. The flag makes sure only one restart load is started and
		// the fade is hidden once; it also stops Update from scheduling this dialog again.
		if (!isnextbtn) {
			// The scene needs an object tagged effectFade, which is hidden before the restart.
			GameObject.FindGameObjectWithTag("effectFade").SetActive (false);
			onRestartBtnClick();
			isnextbtn = true;
		}
		if (!isDeathAds) {
			if (!PlayerPrefs.HasKey("RemoveAds")) {
			}
			isDeathAds = true;
		}
	}
#endregion
	/// <summary>
	/// Invoked from the pause paths and MissionCompleteDialog. Start, resume and the load buttons
	/// put timeScale back to 1.
	/// </summary>
	void timescale(){

		Time.timeScale = 0;
	}




#region GameButton Functions
	/// <summary>
	/// Sets areControlsAllowedd and nothing else.
	/// </summary>
	public void ActivateButtons()
	{
		areControlsAllowedd = true;
	}

	/// <summary>
	/// Pause-button counterpart of the Escape pause in Update. It also plays the click sound, but
	/// it does not stop the control animators.
	/// </summary>
	public void onPauseBtnClick(){
		if (Application.systemLanguage == SystemLanguage.Chinese) {
			
			pausePanelChinese.SetActive (true);
		} else {
			pausePanel.SetActive (true);
		}

		mainPanel [0].SetActive (false);
		mainPanel [1].SetActive (false);
		crossHair.SetActive (false);
		isGamePause = true;

		isGameRunningStatus = false;
		if (PlayerPrefs.GetInt ("soundstatus") == 1) {
			
			GetComponent<AudioSource>().PlayOneShot (btnClickSound, 2);
		}
		// Pauses the music right after starting the click sound on the same AudioSource.
		GetComponent<AudioSource> ().Pause ();
		
		Invoke ("timescale", 0f);
	}

	/// <summary>
	/// Starts loading scene 1 and clears the statics that would otherwise carry into it. It is also
	/// the step after the last level.
	/// </summary>
	public void onMenuBtnClick(){

		Time.timeScale = 1;
		asyncLoadingOperation = Application.LoadLevelAsync (1);
		WeaponBehavior.enemiesKillCounter = 0;
		isGamePause = false;
		isMissionFailed = false;
		isMissionComplete = false;
		outOfAmmos = false;
		crossHair.SetActive (true);
		PlayerMovement.isEnemyScndWave = false;
		GroundEnemiesActivation.GroundEnemiesIndex = -1;
		GroundEnemiesActivation.GroundEnemiesIndexwave2 = -1;
		if (PlayerPrefs.GetInt ("soundstatus") == 1) {
			
			GetComponent<AudioSource>().PlayOneShot (btnClickSound, 2);
		}
		InputControl.lockControls = false;

	}

	/// <summary>
	/// Button version of the Escape resume. It also restarts the shop button animation and plays
	/// the click sound.
	/// </summary>
	public void onResumeBtnClick(){
		Time.timeScale = 1;		
		pausePanel.SetActive (false);
		pausePanelChinese.SetActive (false);
		if (!PlayerMovement.isReloadGunText) {
			mainPanel [0].SetActive (true);
			mainPanel [1].SetActive (true);
			InputControl.lockControls = false;
		} 
		
		isGamePause = false;
		isGameRunningStatus = true;
		crossHair.SetActive (true);
		animatorcontrols ();

		shopBtn.GetComponent<Animator> ().SetBool ("GunChangerBtnActive", true);
		if (PlayerPrefs.GetInt("musicstatus") == 1) {
			GetComponent<AudioSource> ().Play ();
		}
		if (PlayerPrefs.GetInt("soundstatus") == 1) {
			GameObject.FindGameObjectWithTag("soundManager").GetComponent<AudioSource>().enabled =true;
		}

		if (PlayerPrefs.GetInt ("soundstatus") == 1) {
			
			GetComponent<AudioSource>().PlayOneShot (btnClickSound, 2);
		}
		isPauseAds = false;
	} 
	/// <summary>
	/// Advances the level. Each branch loads scene CurrentLevel + 2, stores the new level, saves a
	/// weapon unlock and preselects a weapon for Start in the next scene to equip. Level 1 loads
	/// scene 3 with the AK47 (selectedWeapon 2); level 2 loads scene 4 with the M4 (3); level 3
	/// loads scene 5 with the MP5 (4); level 4 loads scene 6 with selectedWeapon 3 and M4unlocked;
	/// level 5 loads scene 7 with the ShotGun (5). At level 6 no branch matches and only the resets
	/// run.
	/// </summary>
	public void onNextBtnClick(){
		Time.timeScale = 1;
		WeaponBehavior.enemiesKillCounter = 0;
		isGamePause = false;
		isMissionFailed = false;
		isMissionComplete = false;
		crossHair.SetActive (true);
		if (MenuController.CurrentLevel == 1) {
			asyncLoadingOperation = Application.LoadLevelAsync (3);
			MenuController.selectedWeapon = 2;
			PlayerPrefs.SetInt ("AK47unlocked", 1);
			MenuController.CurrentLevel = 2;
		} else if (MenuController.CurrentLevel == 2) {
			asyncLoadingOperation = Application.LoadLevelAsync (4);
			MenuController.CurrentLevel = 3;
			PlayerPrefs.SetInt ("M4unlocked", 1);
			MenuController.selectedWeapon = 3;

		} else if (MenuController.CurrentLevel == 3) {
			asyncLoadingOperation = Application.LoadLevelAsync (5);
			MenuController.CurrentLevel = 4;
			PlayerPrefs.SetInt ("MP5unlocked", 1);
			MenuController.selectedWeapon = 4;
			
		}else if (MenuController.CurrentLevel == 4) {
			MenuController.selectedWeapon = 3;
			// Equips slot 2 in the scene that is being left.
			StartCoroutine (playerWeaponsScript.SelectWeapon (2));	
			asyncLoadingOperation = Application.LoadLevelAsync (6);
			MenuController.CurrentLevel = 5;
			PlayerPrefs.SetInt ("M4unlocked", 1);

			
		}else if (MenuController.CurrentLevel == 5) {
			asyncLoadingOperation = Application.LoadLevelAsync (7);
			MenuController.CurrentLevel = 6;
			PlayerPrefs.SetInt ("ShotGununlocked", 1);
			MenuController.selectedWeapon = 5;

		}




		PlayerMovement.isEnemyScndWave = false;
		InputControl.lockControls = false;

		GroundEnemiesActivation.GroundEnemiesIndex = -1;
		GroundEnemiesActivation.GroundEnemiesIndexwave2 = -1;
		isNextMission = true;

	}
	/// <summary>
	/// Reloads the current scene and resets the statics. The preselected weapon follows the level:
	/// 2 → 2, 3 → 3, 4 and 5 → 4, 6 → 5. Level 1 keeps the current choice, which may be 1 after an
	/// ammo fallback.
	/// </summary>
	public void onRestartBtnClick(){
		Time.timeScale = 1;
		asyncLoadingOperation = Application.LoadLevelAsync (Application.loadedLevel);
		WeaponBehavior.enemiesKillCounter = 0;
		isGamePause = false;
		isMissionFailed = false;
		isMissionComplete = false;
		outOfAmmos = false;
		crossHair.SetActive (true);
		
		PlayerMovement.isEnemyScndWave = false;
		InputControl.lockControls = false;




		GroundEnemiesActivation.GroundEnemiesIndex = -1;
		GroundEnemiesActivation.GroundEnemiesIndexwave2 = -1;

		if (MenuController.CurrentLevel == 2) {
			MenuController.selectedWeapon = 2;
				
		}
		if (MenuController.CurrentLevel == 3) {
			MenuController.selectedWeapon = 3;
		}if (MenuController.CurrentLevel == 4) {
			MenuController.selectedWeapon = 4;
		}if (MenuController.CurrentLevel == 5) {
			MenuController.selectedWeapon = 4;
		}if (MenuController.CurrentLevel == 6) {
			MenuController.selectedWeapon = 5;
		}
		if (PlayerPrefs.GetInt ("soundstatus") == 1) {
			
			GetComponent<AudioSource>().PlayOneShot (btnClickSound, 2);
		}
		
	}
	/// <summary>
	/// Costs 1000 coins and sets hitPoints to 1000 rather than adding to it; with 3500 coins the
	/// balance drops to 2500. The green or red result text and the deduction notice are hidden by
	/// healthhidetext after 4 seconds.
	/// </summary>
	public void onBuyHealthBtnClick(){
		if (PlayerPrefs.GetInt ("totalCoins") >= 1000) {

			PlayerPrefs.SetInt("totalCoins", (PlayerPrefs.GetInt("totalCoins"))-1000);
			fpsp.GetComponent<FPSPlayer>().hitPoints = 1000;
			healthpurhaseText [0].SetActive (true);
			healthpurhaseText [1].SetActive (true);
			if (Application.systemLanguage == SystemLanguage.Chinese) {
				healthpurhaseText [0].GetComponent<Text>().text = "健康恢复";
				healthpurhaseText [0].GetComponent<Text>().color = Color.green;

				healthpurhaseText [1].GetComponent<Text>().text = "健康恢复";
				healthpurhaseText [1].GetComponent<Text>().color = Color.green;
			} else {
				healthpurhaseText [0].GetComponent<Text>().text = "HEALTH RESTORED";
				healthpurhaseText [0].GetComponent<Text>().color = Color.green;
				
				healthpurhaseText [1].GetComponent<Text>().text = "HEALTH RESTORED";
				healthpurhaseText [1].GetComponent<Text>().color = Color.green;
			}
			coinsDeducted [0].SetActive (true);
			coinsDeducted [1].SetActive (true);
			Invoke ("healthhidetext", 4);


		} else {
			healthpurhaseText [0].SetActive (true);
			healthpurhaseText [1].SetActive (true);
			if (Application.systemLanguage == SystemLanguage.Chinese) {
				healthpurhaseText [0].GetComponent<Text>().text = "不足够的硬币";
				healthpurhaseText [0].GetComponent<Text>().color = Color.red;
				healthpurhaseText [1].GetComponent<Text>().text = "不足够的硬币";
				healthpurhaseText [1].GetComponent<Text>().color = Color.red;
			} else {
				healthpurhaseText [0].GetComponent<Text>().text = "NOT ENOUGH COINS";
				healthpurhaseText [0].GetComponent<Text>().color = Color.red;
				healthpurhaseText [1].GetComponent<Text>().text = "NOT ENOUGH COINS";
				healthpurhaseText [1].GetComponent<Text>().color = Color.red;
			}
			Invoke ("healthhidetext", 4);
		}
		
	}
	
	/// <summary>
	/// Invoked 4 seconds after every health purchase attempt. It also hides the deduction notice,
	/// which only a successful purchase shows.
	/// </summary>
	void healthhidetext(){
		healthpurhaseText[0].SetActive(false);

		healthpurhaseText[1].SetActive(false);
		coinsDeducted [0].SetActive(false);
		coinsDeducted [1].SetActive(false);
	}

	/// <summary>
	/// Opens the store and locks controls. backFromStorePanel and OnselectBtnClick both close it
	/// and unlock controls.
	/// </summary>
	public void OnShopBtnClick(){
		if (Application.systemLanguage == SystemLanguage.Chinese) {
			storePanelChinese.SetActive(true);
		} else {
			storePanel.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("soundstatus") == 1) {
			
			GetComponent<AudioSource>().PlayOneShot (btnClickSound, 2);
		}
		isStore = true;
		InputControl.lockControls = true;

	}
	/// <summary>
	/// Closes both language versions of the store without applying a weapon swap.
	/// </summary>
	public void backFromStorePanel(){
		storePanel.SetActive(false);
		storePanelChinese.SetActive(false);
		isStore = false;
		InputControl.lockControls = false;

	}
	

	#region FPS testing
	/// <summary>
	/// Toggles the FPS counter and its text together, based on the counter's current state.
	/// </summary>
	public void testingfpsBtn () {
		if (fpsobject.activeInHierarchy) {
			fpsobject.SetActive (false);
			textFps.SetActive (false);
		} else {
			fpsobject.SetActive (true);
			textFps.SetActive (true);
		}
	}
	#endregion



	/// <summary>
	/// Closing the store through Select clears isWeaponSelection, so the next Update equips
	/// MenuController.selectedWeapon.
	/// </summary>
	public void OnselectBtnClick(){
		storePanel.SetActive(false);
		storePanelChinese.SetActive(false);
		isWeaponSelection = false;
		isStore = false;
		InputControl.lockControls = false;

	}
	/// <summary>
	/// The M1911 needs no unlock: the button sets selectedWeapon 1 and shows item 0 with its stats.
	/// Like every weapon button, it does nothing while an open purchase pop-up has set
	/// isWeaponBtnsLock.
	/// </summary>
	public void onM1911btnClick(){
		if (!isWeaponBtnsLock) {

			MenuController.selectedWeapon = 1;

			weaponIndex = 0;

			if (PlayerPrefs.GetInt ("soundstatus") == 1) {
			
				GetComponent<AudioSource>().PlayOneShot (btnClickSound, 2);
			}

			for (int i = 0; i < shopItems.Length; i++) {

				if (i == 0) {
					shopItems [i].SetActive (true);
				} else {
					shopItems [i].SetActive (false);
				}
					
				
			}
			accuracyGunsText.text = "50%";
			magzineGunsText.text = "10";
			relaodGunsText.text = "10";
			selectBtn.SetActive (true);

		}
		
	}
	/// <summary>
	/// If AK47unlocked is 1, the button selects weapon 2 and offers Select. If not, it locks the
	/// weapon buttons, hides Select and opens the purchase pop-up with its price;
	/// onPurchasePopUpBuyBtnClick then charges it through weaponIndex 1.
	/// </summary>
	public void onAK47btnClick(){



		if (!isWeaponBtnsLock) {
			// Clears the last purchase result in both pop-ups before either may open.
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text> ().text = string.Empty;
			purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text> ().text = string.Empty;
			weaponIndex = 1;

			if (PlayerPrefs.GetInt ("AK47unlocked") == 1) {

				selectBtn.SetActive (true);
				MenuController.selectedWeapon = 2;
			} else {
				isWeaponBtnsLock = true;
				selectBtn.SetActive (false);
				if (Application.systemLanguage == SystemLanguage.Chinese) {
					purchasePopUpChinese.SetActive (true);

				} else {
					purchasePopUp.SetActive (true);
				}
				// The price shown here is separate from the constant charged in
				// onPurchasePopUpBuyBtnClick, so the two have to be changed together.
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text> ().text = "4000";
				purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text> ().text = "4000";

			}
			if (PlayerPrefs.GetInt ("soundstatus") == 1) {
				
				GetComponent<AudioSource>().PlayOneShot (btnClickSound, 2);
			}
			
			for (int i = 0; i < shopItems.Length; i++) {
				
				if (i == 1) {
					shopItems [i].SetActive (true);
				} else {
					shopItems [i].SetActive (false);
				}
				
				
			}
			accuracyGunsText.text = "60%";
			magzineGunsText.text = "6";
			relaodGunsText.text = "15";
			
			
			
		}

	}
	/// <summary>
	/// Same flow as the AK47 button for the MP5: weaponIndex 4, selectedWeapon 4, shop item 3,
	/// price 6000.
	/// </summary>
	public void onMP5btnClick(){

		if (!isWeaponBtnsLock) {
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text> ().text = string.Empty;
			purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text> ().text = string.Empty;
			weaponIndex = 4;

			if (PlayerPrefs.GetInt ("MP5unlocked") == 1) {
				selectBtn.SetActive (true);
				MenuController.selectedWeapon = 4;
			} else {
				isWeaponBtnsLock=true;

				selectBtn.SetActive (false);
				if (Application.systemLanguage == SystemLanguage.Chinese) {
					purchasePopUpChinese.SetActive (true);
					
				} else {
					purchasePopUp.SetActive (true);
				}
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text> ().text = "6000";
				purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text> ().text = "6000";

			}
			if (PlayerPrefs.GetInt ("soundstatus") == 1) {
				
				GetComponent<AudioSource>().PlayOneShot (btnClickSound, 2);
			}
			
			for (int i = 0; i < shopItems.Length; i++) {
				
				if (i == 3) {
					shopItems [i].SetActive (true);
				} else {
					shopItems [i].SetActive (false);
				}
				
				
			}
			accuracyGunsText.text = "80%";
			magzineGunsText.text = "10";
			relaodGunsText.text = "10";
			
			
			
		}

	}
	/// <summary>
	/// Same flow for the ShotGun: weaponIndex 5, selectedWeapon 5, shop item 4, price 10000.
	/// </summary>
	public void onShotGunbtnClick(){
		
		
		if (!isWeaponBtnsLock) {
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text> ().text = string.Empty;
			purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text> ().text = string.Empty;
			weaponIndex = 5;

			if (PlayerPrefs.GetInt ("ShotGununlocked") == 1) {
				selectBtn.SetActive (true);
				MenuController.selectedWeapon = 5;
			} else {
				isWeaponBtnsLock = true;
				
				selectBtn.SetActive (false);
				if (Application.systemLanguage == SystemLanguage.Chinese) {
					purchasePopUpChinese.SetActive (true);
				} else {
					purchasePopUp.SetActive (true);
				}
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text> ().text = "10000";
				purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text> ().text = "10000";
				
			}
			if (PlayerPrefs.GetInt ("soundstatus") == 1) {
				
				GetComponent<AudioSource>().PlayOneShot (btnClickSound, 2);
			}
			
			for (int i = 0; i < shopItems.Length; i++) {
				
				if (i == 4) {
					shopItems [i].SetActive (true);
				} else {
					shopItems [i].SetActive (false);
				}
				
				
			}
			accuracyGunsText.text = "90%";
			magzineGunsText.text = "10";
			relaodGunsText.text = "6";
			
			
			
			
		}
		
	}
	
	/// <summary>
	/// Same flow for the SnipperGun: weaponIndex 3, selectedWeapon 6, shop item 5, price 7000.
	/// </summary>
	public void onSinpperGunbtnClick(){
		
		
		if (!isWeaponBtnsLock) {
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text> ().text = string.Empty;
			purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text> ().text = string.Empty;

			weaponIndex = 3;
			if (PlayerPrefs.GetInt ("SnipperGununlocked") == 1) {
				selectBtn.SetActive (true);
				MenuController.selectedWeapon = 6;
			} else {
				isWeaponBtnsLock = true;
				
				selectBtn.SetActive (false);
				if (Application.systemLanguage == SystemLanguage.Chinese) {
					purchasePopUpChinese.SetActive (true);
				} else {
					purchasePopUp.SetActive (true);
				}
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text> ().text = "7000";
				purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text> ().text = "7000";
				
			}
			if (PlayerPrefs.GetInt ("soundstatus") == 1) {
				
				GetComponent<AudioSource>().PlayOneShot (btnClickSound, 2);
			}
			
			for (int i = 0; i < shopItems.Length; i++) {
				
				if (i == 5) {
					shopItems [i].SetActive (true);
				} else {
					shopItems [i].SetActive (false);
				}
				
				
			}
			accuracyGunsText.text = "100%";
			magzineGunsText.text = "10";
			relaodGunsText.text = "10";
			
			
			
		}
		
	}
	
	
	
	
	/// <summary>
	/// Same flow for the M4: weaponIndex 2, selectedWeapon 3, shop item 2, price 5000. Here the
	/// lock is set after the pop-up opens, which has the same effect.
	/// </summary>
	public void onM4btnClick(){
		if (!isWeaponBtnsLock) {
			weaponIndex = 2;
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text> ().text = string.Empty;
			purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text> ().text = string.Empty;
			if (PlayerPrefs.GetInt ("M4unlocked") == 1) {
				selectBtn.SetActive (true);
				MenuController.selectedWeapon = 3;
			} else {
				selectBtn.SetActive (false);

				
				if (Application.systemLanguage == SystemLanguage.Chinese) {
					purchasePopUpChinese.SetActive (true);
				} else {
					purchasePopUp.SetActive (true);
				}
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text> ().text = "5000";
				purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text> ().text = "5000";
				isWeaponBtnsLock=true;

			}
			if (PlayerPrefs.GetInt ("soundstatus") == 1) {
				
				GetComponent<AudioSource>().PlayOneShot (btnClickSound, 2);
			}
			
			for (int i = 0; i < shopItems.Length; i++) {
				
				if (i == 2) {
					shopItems [i].SetActive (true);
				} else {
					shopItems [i].SetActive (false);
				}
				
				
			}
			accuracyGunsText.text = "70%";
			magzineGunsText.text = "10";
			relaodGunsText.text = "10";
			
			
			
		}

	}



	/// <summary>
	/// The only place isWeaponBtnsLock is cleared, so the weapon buttons stay inert after a
	/// purchase until this pop-up is closed. Only the English pop-up message is cleared here; the
	/// weapon buttons clear both when they open a pop-up.
	/// </summary>
	public void onPurchasePopUpCrossBtnClick(){
		purchasePopUp.SetActive (false);
		purchasePopUpChinese.SetActive (false);

		purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text> ().text = string.Empty;

		isWeaponBtnsLock = false;

	}
	/// <summary>
	/// Charges for the item in weaponIndex. Ownership is tested with HasKey, so any stored value
	/// counts, while the weapon buttons test for the value 1. On success the message turns green,
	/// the lock icon hides, the key is saved, Select shows, the weapon is preselected and the price
	/// is deducted: 4500 coins buying the AK47 leaves 500. With too few coins the message turns red
	/// and nothing changes. An owned item gets a white message. weaponIndex 0 matches no branch.
	/// </summary>
	public void onPurchasePopUpBuyBtnClick(){
		//AK-47
	    if (weaponIndex == 1) {
			if (!PlayerPrefs.HasKey("AK47unlocked")) {
			if (PlayerPrefs.GetInt ("totalCoins") >= 4000) {
					if (Application.systemLanguage == SystemLanguage.Chinese) {

						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "成功";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.green;

					} else {

						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "SUCCESSFULL";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.green;
					}
					if (Application.systemLanguage == SystemLanguage.Chinese) {

						weaponBtnsChinese [0].transform.FindChild ("AK47Lock").gameObject.SetActive (false);
					} else {

						weaponBtns [0].transform.FindChild ("AK47Lock").gameObject.SetActive (false);
					}
				PlayerPrefs.SetInt ("AK47unlocked", 1);
				selectBtn.SetActive (true);
					MenuController.selectedWeapon = 2;

				// Coins are deducted after the unlock is saved.
				PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 4000);
			} else {
					if (Application.systemLanguage == SystemLanguage.Chinese) {
						purchasePopUpChinese.transform.FindChild ("PurchasingTextMessage").GetComponent<Text> ().text = "不足够的硬币";
						purchasePopUpChinese.transform.FindChild ("PurchasingTextMessage").GetComponent<Text> ().color = Color.red;
					} else {
						purchasePopUp.transform.FindChild ("PurchasingTextMessage").GetComponent<Text> ().text = "NOT ENOUGH COINS";
						purchasePopUp.transform.FindChild ("PurchasingTextMessage").GetComponent<Text> ().color = Color.red;
					}
				}
					
			} else {
				if (Application.systemLanguage == SystemLanguage.Chinese) {

					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "已经装备";
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.white;
				} else {
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "ALREADY EQUIPPED";
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.white;
				}
			}
	    //M4	
	    } else if (weaponIndex == 2) {
			if (!PlayerPrefs.HasKey("M4unlocked")) {

				if (PlayerPrefs.GetInt ("totalCoins") >= 5000) {
					if (Application.systemLanguage == SystemLanguage.Chinese) {
						
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "成功";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.green;
						
					} else {
						
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "SUCCESSFULL";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.green;
					}
					if (Application.systemLanguage == SystemLanguage.Chinese) {

						weaponBtnsChinese [1].transform.FindChild ("M4Lock").gameObject.SetActive (false);
					} else {
						
						weaponBtns [1].transform.FindChild ("M4Lock").gameObject.SetActive (false);
					}
					// Sets the English pop-up colour to green again, whichever language is active.
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.green;
					PlayerPrefs.SetInt ("M4unlocked", 1);
					selectBtn.SetActive (true);
					MenuController.selectedWeapon = 3;
				
					PlayerPrefs.SetInt ("totalCoins", PlayerPrefs.GetInt ("totalCoins") - 5000);
				} else {
					if (Application.systemLanguage == SystemLanguage.Chinese) {
						
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "不足够的硬币";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.red;
					} else {
						
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "NOT ENOUGH COINS";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.red;
					}
				}

			} else {
				if (Application.systemLanguage == SystemLanguage.Chinese) {
					
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "已经装备";
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.white;
				} else {
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "ALREADY EQUIPPED";
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.white;
				}
			}
		}else if (weaponIndex == 3) {
			if (!PlayerPrefs.HasKey("SnipperGununlocked")) {
				
				if (PlayerPrefs.GetInt ("totalCoins") >= 7000) {
					if (Application.systemLanguage == SystemLanguage.Chinese) {
						
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "成功";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.green;
						
					} else {
						
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "SUCCESSFULL";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.green;
					}
					if (Application.systemLanguage == SystemLanguage.Chinese) {

						weaponBtnsChinese [4].transform.FindChild ("SnipperGunLock").gameObject.SetActive (false);
					} else {
						
						weaponBtns [4].transform.FindChild ("SnipperGunLock").gameObject.SetActive (false);
					}
					PlayerPrefs.SetInt ("SnipperGununlocked", 1);
					selectBtn.SetActive (true);
					MenuController.selectedWeapon = 6;
				
					PlayerPrefs.SetInt ("totalCoins", PlayerPrefs.GetInt ("totalCoins") - 7000);
				} else {
					if (Application.systemLanguage == SystemLanguage.Chinese) {
						
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "不足够的硬币";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.red;
					} else {
						
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "NOT ENOUGH COINS";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.red;
					}
				}
				
			} else {
				if (Application.systemLanguage == SystemLanguage.Chinese) {
					
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "已经装备";
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.white;
				} else {
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "ALREADY EQUIPPED";
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.white;
				}
			}
		} else if (weaponIndex == 4) {
			if (!PlayerPrefs.HasKey("MP5unlocked")) {
				
				if (PlayerPrefs.GetInt ("totalCoins") >= 6000) {
					if (Application.systemLanguage == SystemLanguage.Chinese) {
						
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "成功";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.green;
						
					} else {
						
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "SUCCESSFULL";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.green;
					}
					if (Application.systemLanguage == SystemLanguage.Chinese) {

						weaponBtnsChinese [2].transform.FindChild ("MP5Lock").gameObject.SetActive (false);
					} else {
						
						weaponBtns [2].transform.FindChild ("MP5Lock").gameObject.SetActive (false);
					}
					PlayerPrefs.SetInt ("MP5unlocked", 1);
					selectBtn.SetActive (true);
					MenuController.selectedWeapon = 4;
				
					PlayerPrefs.SetInt ("totalCoins", PlayerPrefs.GetInt ("totalCoins") - 6000);
				} else {
					if (Application.systemLanguage == SystemLanguage.Chinese) {
						
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "不足够的硬币";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.red;
					} else {
						
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "NOT ENOUGH COINS";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.red;
					}
				}
				
			} else {
				if (Application.systemLanguage == SystemLanguage.Chinese) {
					
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "已经装备";
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.white;
				} else {
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "ALREADY EQUIPPED";
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.white;
				}

			}
		}else if (weaponIndex == 5) {
			if (!PlayerPrefs.HasKey("ShotGununlocked")) {
				
				if (PlayerPrefs.GetInt ("totalCoins") >= 10000) {
					if (Application.systemLanguage == SystemLanguage.Chinese) {
						
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "成功";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.green;
						
					} else {
						
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "SUCCESSFULL";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.green;
					}
					if (Application.systemLanguage == SystemLanguage.Chinese) {

						weaponBtnsChinese [3].transform.FindChild ("ShotGunLock").gameObject.SetActive (false);
					} else {
						
						weaponBtns [3].transform.FindChild ("ShotGunLock").gameObject.SetActive (false);
					}
					PlayerPrefs.SetInt ("ShotGununlocked", 1);
					selectBtn.SetActive (true);
					MenuController.selectedWeapon = 5;
				
					PlayerPrefs.SetInt ("totalCoins", PlayerPrefs.GetInt ("totalCoins") - 10000);
				} else {
					if (Application.systemLanguage == SystemLanguage.Chinese) {
						
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "不足够的硬币";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.red;
					} else {
						
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "NOT ENOUGH COINS";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.red;
					}
				}
				
			} else {
				if (Application.systemLanguage == SystemLanguage.Chinese) {
					
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "已经装备";
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.white;
				} else {
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text  = "ALREADY EQUIPPED";
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color  = Color.white;
				}
			}

	}

	}
#endregion
		/// <summary>
		/// Hands off to BuyCash on the shared inApp instance; nothing else happens here.
		/// </summary>
		public void onCashBtnClick()
		{
		inApp.instance.BuyCash ();
		}
}
