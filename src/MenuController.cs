using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using SmartLocalization;

/// <summary>
/// Main menu controller for the shooting game. Every panel and button exists twice, once in English
/// and once in Chinese. Each handler checks Application.systemLanguage and shows only the matching
/// copy, but usually hides both copies. Progress, settings, coins and weapon unlocks live in
/// PlayerPrefs, so they survive restarts.
/// </summary>
public class MenuController : MonoBehaviour {

	
	// a reference to the GameObject  containing the settings panel 
	public GameObject SettingsPanel;
	
	// a reference to the GameObject containing the quit panel 
	public GameObject QuitPanel;

	// a reference to the GameObject containing the mission panel 
	public GameObject MissionPanel;

	// a reference to the GameObject containing the store panel 
	public GameObject StorePanel;
	
	// a reference to the GameObject containing the loading panel for english 
	public GameObject loadingscreen;
	
	// a reference to the GameObject containing the control scheme panel for english 
	public GameObject selectControlScreen;
	
	// a reference to the GameObject containing the sorry panel for english 
	public GameObject sorryscreen; 
	
	// a reference to the GameObject containing the loading panel for chinese 
	public GameObject loadingscreenChinese; 
	
	// a reference to the GameObject containing the sorry  panel for chinese 
	public GameObject sorryscreenChinese;  
	
	
	// an array of game object for storing the buttons of main menu panel in english 
	public GameObject[] MainPanel;

	public GameObject soundONbtn;
	public GameObject soundOFFbtn;

	public GameObject musicONbtn;
	public GameObject musicOFFbtn;


	public GameObject[] missionBtns;
	public GameObject[] missionWindows;
	public GameObject[] missionObjectives;


	public GameObject[] shopItems;
	public GameObject[] weaponBtns;
	public GameObject[] weaponBtnsChinese;
	public GameObject[] recommendedWeapon;

	public Sprite[] missionBtnsUnlockedSprites;

	public GameObject startMissionBtn;
	/// <summary>
	/// Static, so it keeps its value across scene loads. When the player returns from gameplay,
	/// Start reads it to decide which mission comes next. Valid values are 1 to 8, matching the
	/// OnMissionNBtnClick handlers.
	/// </summary>
	public static int CurrentLevel;

	public Text relaodGunsText;
	public Text magzineGunsText;
	public Text accuracyGunsText;
	/// <summary>
	/// Static weapon id read outside this menu. The mapping used here is 1 = M1911, 2 = AK47, 3 =
	/// M4, 4 = MP5, 5 = shotgun, 6 = sniper. This numbering differs from weaponIndex and from the
	/// positions in shopItems and weaponBtns.
	/// </summary>
	public static int selectedWeapon = 1;
	public GameObject selectBtn;
	public AudioClip btnClickSound;
	/// <summary>
	/// Five frames of the animated loading label. Update cycles loadingIndex through 0..4, so the
	/// array needs at least five entries.
	/// </summary>
	private string[] loadingTextArr = {"Loading", "Loading.", "Loading..", "Loading...", "Loading...."}; 
	public Slider loadingWindowSlider;
	public Slider loadingWindowSliderChinese; 
	/// <summary>
	/// Stays null until a mission load starts. Update only drives the progress bars and the label
	/// while this is non-null.
	/// </summary>
	private AsyncOperation asyncLoadingOperation;
	public Text loadingText;
	/// <summary>
	/// Makes sure the start-up ad hook is scheduled only once for this component instance.
	/// </summary>
	bool isStartUpAd;

	// a reference to the purchase pop up for english
	public GameObject purchasePopUp;
	
	// index of the weapon currently shown in the store
	private int weaponIndex;
	
	// coins bar texts for english and chinese
	public GameObject coinsBarText;
	/// <summary>
	/// Both coin labels must exist, even though Update writes only the one for the current
	/// language.
	/// </summary>
	public GameObject coinsBarTextChinese;
	
	// true while the purchase pop up blocks the weapon buttons
	private bool isWeaponBtnsLock;
	
	// true once the store panel has been opened on start
	private bool isshopmenu;
	
	// index of the current loading text
	private int loadingIndex;
	
	// chinese counterparts of the panels and buttons
	public GameObject SettingsPanelChinese;
	/// <summary>
	/// Chinese counterparts must be assigned even on English systems. Several handlers deactivate
	/// both copies unconditionally, and a missing reference there throws.
	/// </summary>
	public GameObject QuitPanelChinese;
	public GameObject MissionPanelChinese;
	public GameObject StorePanelChinese;
	public GameObject purchasePopUpChinese;
	/// <summary>
	/// Must have the same length as MainPanel. The loops in Start index both arrays with the length
	/// of only one of them.
	/// </summary>
	public GameObject[] MainPanelChinese;
	/// <summary>
	/// Indexed with the same positions as missionWindows. It needs at least as many entries as
	/// missionWindows.
	/// </summary>
	public GameObject[] missionObjectivesChinese;
	/// <summary>
	/// Indexed 1..8 by the mission handlers, so it needs at least nine entries. Entry 0 is never
	/// touched.
	/// </summary>
	public GameObject[] recommendedWeaponChinese;
	public GameObject[] missionBtnsChinese;
	public GameObject soundONbtnChinese;
	public GameObject soundOFFbtnChinese;
	public GameObject musicONbtnChinese;
	public GameObject musicOFFbtnChinese;

	// Use this for initialization
	void Start () 
	{   
		// The time scale is the percentage of time that the game plays at, 1 is 100% and cannot go below 0.
		// Used to play the game at a lower time
		Time.timeScale = 1;
		
		// a boolean which checks if user has pressed any button of any menu 
		isSelectBtnPress = false;
	
		// if mission 2 status is equal to 1 then, unlock mission 2
	    if (PlayerPrefs.GetInt("Mission2ActivationStatus")==1)
	    {
		    //mission 2 is unlocked
		    //remove the lock image over mission 2
		    //set mission 2 button image to first sprite (first sprite will be a unlocked image for mission button)
		    
		    // if language is china, unlock missionbtn for chinese
		    if(Application.systemLanguage == SystemLanguage.Chinese){
			    // The child name must match exactly. A missing child makes the lookup return null
			    // and the following SetActive call throws.
			    missionBtnsChinese[1].transform.FindChild("LockBtnM2").gameObject.SetActive(false);
			    // Unlocked sprites are offset by two from the mission number. Mission 2 uses
			    // sprite 0, and so on up to mission 6, which uses sprite 4.
			    missionBtnsChinese[1].gameObject.GetComponent<Image>().sprite = missionBtnsUnlockedSprites[0];
			    
		    }else{
			    missionBtns[1].transform.FindChild("LockBtnM2").gameObject.SetActive(false);
			    missionBtns[1].gameObject.GetComponent<Image>().sprite = missionBtnsUnlockedSprites[0];
		    }
	    }	
	
	    // if mission 3 status is equal to 1 then, unlock mission 3
	    if (PlayerPrefs.GetInt("Mission3ActivationStatus")==1)
	    {
		    //mission 3 is unlocked
		    //remove the lock image over mission 3
		    //set mission 3 button image to second sprite (second sprite will be a unlocked image for mission button)
		    
		    // if language is china, unlock missionbtn for chinese
		    if(Application.systemLanguage == SystemLanguage.Chinese){
			    missionBtnsChinese[2].transform.FindChild("LockBtnM3").gameObject.SetActive(false);
			    missionBtnsChinese[2].gameObject.GetComponent<Image>().sprite = missionBtnsUnlockedSprites[1];
		    }else{
			    missionBtns[2].transform.FindChild("LockBtnM3").gameObject.SetActive(false);
			    missionBtns[2].gameObject.GetComponent<Image>().sprite = missionBtnsUnlockedSprites[1];
		    }
	    }
	
	    // if mission 4 status is equal to 1 then, unlock mission 4
	    if (PlayerPrefs.GetInt("Mission4ActivationStatus")==1)
	    {
		    //mission 4 is unlocked
		    //remove the lock image over mission 4
		    //set mission 4 button image to third sprite (third sprite will be a unlocked image for mission button)
		    
		    // if language is china, unlock missionbtn for chinese
		    if(Application.systemLanguage == SystemLanguage.Chinese){
			    missionBtnsChinese [3].transform.FindChild ("LockBtnM4").gameObject.SetActive (false);
			    missionBtnsChinese [3].gameObject.GetComponent<Image> ().sprite = missionBtnsUnlockedSprites [2];

		    }else{
			    missionBtns[3].transform.FindChild("LockBtnM4").gameObject.SetActive(false);
			    missionBtns[3].gameObject.GetComponent<Image>().sprite = missionBtnsUnlockedSprites[2];
		    }
	    }	

	     // if mission 5 status is equal to 1 then, unlock mission 5
	    if (PlayerPrefs.GetInt("Mission5ActivationStatus")==1)
	    {
		    //mission 5 is unlocked
		    //remove the lock image over mission 5
		    //set mission 5 button image to fourth sprite (fourth sprite will be a unlocked image for mission button)
		    
		    // if language is china, unlock missionbtn for chinese
		    if(Application.systemLanguage == SystemLanguage.Chinese){
			    missionBtnsChinese[4].transform.FindChild("LockBtnM5").gameObject.SetActive(false);
			    missionBtnsChinese[4].gameObject.GetComponent<Image>().sprite = missionBtnsUnlockedSprites[3];

		    }else{
			    missionBtns[4].transform.FindChild("LockBtnM5").gameObject.SetActive(false);
			    missionBtns[4].gameObject.GetComponent<Image>().sprite = missionBtnsUnlockedSprites[3];
		    }
	    }	

	     // if mission 6 status is equal to 1 then, unlock mission 6
	    if (PlayerPrefs.GetInt("Mission6ActivationStatus")==1)
	    {
		    //mission 6 is unlocked
		    //remove the lock image over mission 6
		    //set mission 6 button image to fifth sprite (fifth sprite will be a unlocked image for mission button)
		    
		    // if language is china, unlock missionbtn for chinese
		    if(Application.systemLanguage == SystemLanguage.Chinese){
			    missionBtnsChinese[5].transform.FindChild("LockBtnM6").gameObject.SetActive(false);
			    missionBtnsChinese[5].gameObject.GetComponent<Image>().sprite = missionBtnsUnlockedSprites[4];
		    }else{
			    missionBtns[5].transform.FindChild("LockBtnM6").gameObject.SetActive(false);
			    missionBtns[5].gameObject.GetComponent<Image>().sprite = missionBtnsUnlockedSprites[4];
		    }
	    }	

	    // GetInt returns 0 when the key is missing, so this branch runs only on the first launch.
	    // There it seeds sound and music to on before they are read below.
	    if(PlayerPrefs.GetInt("frsttymgameisntallation")==0){
		    
		    // if game is installled for the first time, set sound and music status  to 1
		    // player prefs saves the data and persist the data for a session
		    // 1 = true for sound and music
		    PlayerPrefs.SetInt("soundstatus",1);
		    // Music and sound must be seeded before the status checks that follow, or a fresh
		    // install would start with both switched off.
		    PlayerPrefs.SetInt("musicstatus",1);
		    
		    // set frstty to one
		    // which means prefs are not needed to set next time
		    PlayerPrefs.SetInt("frsttymgameisntallation",1);
	    }	
	
	    
	    // deactivate loading window for english
	    loadingscreen.SetActive(false);
	    
	    // deactivate loading window for chinese
	    loadingscreenChinese.SetActive(false);
	    
	    // set selected weapon default to 1, i.e. the M1911
	    selectedWeapon = 1;

	    // if sound is on, set all on buttons as active
	    if(PlayerPrefs.GetInt("soundstatus")==1)
	    {
		    // Only the current language's toggle pair is synced. The other pair keeps whatever
		    // state it had in the scene.
		    if(Application.systemLanguage == SystemLanguage.Chinese){
			    soundONbtnChinese.SetActive(true);
			    soundOFFbtnChinese.SetActive(false);
		    }else{
			    soundONbtn.SetActive(true);
			    soundOFFbtn.SetActive(false);
		    }
	    }
	    else{
		    if(Application.systemLanguage == SystemLanguage.Chinese){
			    soundONbtnChinese.SetActive(false);
			    soundOFFbtnChinese.SetActive(true);
		    }else{
			    soundONbtn.SetActive(false);
			    soundOFFbtn.SetActive(true);
		    }
	    }

	    // if music is on, set all on buttons as active
	    if(PlayerPrefs.GetInt("musicstatus")==1)
	    {
		    if(Application.systemLanguage == SystemLanguage.Chinese){
			    musicONbtnChinese.SetActive(true);
			    musicOFFbtnChinese.SetActive(false);
		    }else{
			    musicONbtn.SetActive(true);
			    musicOFFbtn.SetActive(false);
		    }
		
		    // if music is muted on audio source , start playing it.
		
		    if(!GetComponent<AudioSource>().isPlaying)
		    {
			    // Guarded by isPlaying so that a source already playing is not restarted from the
			    // beginning.
			    GetComponent<AudioSource>().Play();
		    }
	    }
	    else
	    {
		    if(Application.systemLanguage == SystemLanguage.Chinese){
			    musicONbtnChinese.SetActive(false);
			    musicOFFbtnChinese.SetActive(true);
		    }else{
			    musicONbtn.SetActive(false);
			    musicOFFbtn.SetActive(true);
		    }
		    // Stop rather than Pause, so the clip restarts from the beginning when music is
		    // switched back on.
		    GetComponent<AudioSource>().Stop();
	    }

	    // check if the player came back for the next mission
	    // if yes, then activate the next level mission panel
		if(GamePlayManager.isNextMission)
		{
			// if language is chinese, then activate the mission panel in chinese
			if(Application.systemLanguage == SystemLanguage.Chinese){
				MissionPanelChinese.SetActive (true);
			}else{
				MissionPanel.SetActive(true);
			}
			// increment the current level counter
			CurrentLevel++;

			// execute the function of a particular mission button
			// this function is responsible for unlocking and locking one mission at a time
			if(CurrentLevel == 2)
			{
				// These handlers also play the click sound, so returning from a mission plays one
				// click.
				OnMission2BtnClick();
			}
			else if(CurrentLevel == 3)
			{
				OnMission3BtnClick();
			}
			else if(CurrentLevel == 4)
			{
				OnMission4BtnClick();
			}
			else if(CurrentLevel == 5)
			{
				OnMission5BtnClick();
			}
			else if(CurrentLevel == 6)
			{
				OnMission6BtnClick();
			}
		}
		else if(!GamePlayManager.isShop)
		{
			// A fresh visit to the menu starts from mission 1. Returning for the shop keeps the
			// previous level, so a later start loads the same mission.
			CurrentLevel = 1;
		}
            
		
		// check if the game is in storescene and isshopmenu is false
		// if yes, active store panel
		if(GamePlayManager.isShop && isshopmenu == false)
		{
			// This runs after the next-mission block. Any mission panel that block opened is
			// hidden again below when entering the shop.
			if(Application.systemLanguage == SystemLanguage.Chinese){
				StorePanelChinese.SetActive(true);
			}else{
				StorePanel.SetActive(true);
			}
			MissionPanel.SetActive(false);
			MissionPanelChinese.SetActive(false);
			// Keeps the store from being reopened if Start runs again on this instance.
			isshopmenu = true;
		}
		// start the start-up ad once
		if(!isStartUpAd)
		{ 
			
			//Invoke the Function startAD after the amount of seconds specified on the Invoke() method , but it will return nothing.
			//"startAD()" function will be invoked immediately after 0 seconds
			//so function will be invoked immediately after 0 seconds
			Invoke("startAD" , 0f);
			
			//set is start up add to true
			isStartUpAd = true;
		}
		
		//check for all the buttons in main menu and set active 
		//if language is china, set canvas buttons to chinese, deactivate english buttons
		//if language is english, set canvas buttons to english , deactivate chinese buttons
		if(Application.systemLanguage == SystemLanguage.Chinese){
			// Indexes MainPanel with MainPanelChinese.Length, so MainPanel must be at least as
			// long.
			for( int loop = 0;loop<MainPanelChinese.Length; loop++)
			{
				MainPanelChinese[loop].SetActive(true);
				MainPanel[loop].SetActive(false);
			}
		
		}else{
			//set main panel buttons to english
			for( int loop = 0;loop<MainPanel.Length; loop++)
			{
				// Indexes MainPanelChinese with MainPanel.Length, so MainPanelChinese must be at
				// least as long.
				MainPanel[loop].SetActive(true);
				MainPanelChinese[loop].SetActive(false);
			}
		}   
	}
	
	// Update is called once per frame
	void Update () 
	{
		// check for AK47
		// check if ak47 is unlocked
		// if it is unlocked, set the item weapon as unlocked
		if(PlayerPrefs.HasKey("AK47unlocked"))
		{
			// Runs every frame, so a purchase made in any way shows the unlocked state on the next
			// frame. Only the current language's lock icon is hidden.
			if(Application.systemLanguage == SystemLanguage.Chinese){
				// Weapon button order here is 0 = AK47, 1 = M4, 2 = MP5, 3 = shotgun, 4 = sniper.
				// This differs from shopItems order.
				weaponBtnsChinese[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
			}else{
				weaponBtns[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
			}
		}
		
		// check for M4
		// check if m4 is unlocked
		// if it is unlocked, set the item weapon as unlocked
		if(PlayerPrefs.HasKey("M4unlocked"))
		{
			if(Application.systemLanguage == SystemLanguage.Chinese){
				weaponBtnsChinese[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
			}else{
				weaponBtns[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
			}
		}
		
		
		// check for SnipperGun
		// check if snipperGun is unlocked
		// if it is unlocked, set the item weapon as unlocked
		if(PlayerPrefs.HasKey("SnipperGununlocked"))
		{
			if(Application.systemLanguage == SystemLanguage.Chinese){
				weaponBtnsChinese[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
			}else{
				weaponBtns[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
			}
		}
		
		
		// check for MP5
		// check if MP5 is unlocked
		// if it is unlocked, set the item weapon as unlocked
		if(PlayerPrefs.HasKey("MP5unlocked"))
		{
			if(Application.systemLanguage == SystemLanguage.Chinese){
				weaponBtnsChinese[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
			}else{
				weaponBtns[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
			}
		}
		
		
		// check for ShotGun
		// check if ShotGun is unlocked
		// if it is unlocked, set the item weapon as unlocked
		if(PlayerPrefs.HasKey("ShotGununlocked"))
		{
			if(Application.systemLanguage == SystemLanguage.Chinese){
				weaponBtnsChinese[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
			}else{
				weaponBtns[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
			}
		}
		
		// check language
		// if language is china, set text to chinese coins number
		if(Application.systemLanguage == SystemLanguage.Chinese){
			// Refreshed every frame so that coin changes from purchases or in-app buys show
			// without an explicit refresh call.
			coinsBarTextChinese.GetComponent<Text>().text = string.Empty+PlayerPrefs.GetInt("totalCoins");
		}else{
			coinsBarText.GetComponent<Text>().text = string.Empty+PlayerPrefs.GetInt("totalCoins");
		}
		
		
		// check if asyncLoadingOperation is not null
		if(asyncLoadingOperation!=null)
		{
			// update the loading window slider
			loadingWindowSlider.value = asyncLoadingOperation.progress;
			// Both sliders are updated whichever language is shown, so both references must be
			// set.
			loadingWindowSliderChinese.value = asyncLoadingOperation.progress;
			
			
			
			// for animating loading text
			if(loadingIndex!=4)
			{
				// Advances one frame of the label per rendered frame, not per second. The speed
				// therefore depends on the frame rate. The cycle runs 1, 2, 3, 4, 0, 1, and so on.
				loadingIndex++;
				loadingText.text = loadingTextArr[loadingIndex];
			}
			else
			{
				loadingIndex = 0;
				loadingText.text = loadingTextArr[loadingIndex];	
			}
		}
		
		// One press of Escape does one thing: the quit prompt opens only if no panel was open as this
		// frame began, and closes only if it was already open then.
		bool isPanelOpen = SettingsPanel.activeInHierarchy || SettingsPanelChinese.activeInHierarchy || QuitPanel.activeInHierarchy || QuitPanelChinese.activeInHierarchy
			|| MissionPanel.activeInHierarchy || MissionPanelChinese.activeInHierarchy || StorePanel.activeInHierarchy || StorePanelChinese.activeInHierarchy;

		// check for setting panel
		// if setting panel is active
		// if escape key is pressed by the user
		// then deactivate setting panel
		if(SettingsPanel.activeInHierarchy||SettingsPanelChinese.activeInHierarchy)
		{
			// Escape closes the settings panel in either language and restores the main buttons
			// for the current language only.
			if(Input.GetKeyDown(KeyCode.Escape))
			{	
				SettingsPanel.SetActive(false);
				SettingsPanelChinese.SetActive(false);
				
				// check for languge chinese
				// active chinese main panel
				if(Application.systemLanguage == SystemLanguage.Chinese){
					for(int btnsLoop = 0; btnsLoop<MainPanelChinese.Length; btnsLoop++)
					{
						MainPanelChinese[btnsLoop].SetActive(true);
					}
				}else{
					for(int btnsLoop = 0; btnsLoop<MainPanel.Length; btnsLoop++)
					{
						MainPanel[btnsLoop].SetActive(true);
					}
				}  
			}
		}
		
		// check for mission panel
		// if mission panel is active
		// if players presses escape key, then deactivate mission panel
		if(MissionPanel.activeInHierarchy||MissionPanelChinese.activeInHierarchy)
		{
			// Escape from the mission panel returns to the main buttons. Mission windows and
			// objectives are left as they were, unlike BackBtnFromMissionPanel.
			if(Input.GetKeyDown(KeyCode.Escape))
			{	
				MissionPanel.SetActive(false);
				MissionPanelChinese.SetActive(false);
				
				if(Application.systemLanguage == SystemLanguage.Chinese){
					for(int btnsLoop = 0; btnsLoop<MainPanelChinese.Length; btnsLoop++)
					{
						MainPanelChinese[btnsLoop].SetActive(true);
					}
				}else{
					for(int btnsLoop = 0; btnsLoop<MainPanel.Length; btnsLoop++)
					{
						MainPanel[btnsLoop].SetActive(true);
					}
				}
			}
		}
		
		
		// check for store panel
		// if store panel is active
		// if players presses escape key and purchasepopup is not active
		// then deactivate store panel
		// then activate Mission panel
		if(StorePanel.activeInHierarchy||StorePanelChinese.activeInHierarchy)
		{
			// An open pop-up in either language blocks this path; the next check closes it.
			if(Input.GetKeyDown(KeyCode.Escape) && !purchasePopUp.activeInHierarchy && !purchasePopUpChinese.activeInHierarchy)
			{	
				StorePanel.SetActive(false);
				StorePanelChinese.SetActive(false);
				
				if(Application.systemLanguage == SystemLanguage.Chinese){
					MissionPanelChinese.SetActive(true); 
				}else{
					MissionPanel.SetActive(true);
				}
			}
		}
		
		
		// if purchase popup is active
		// and players presses escape key
		// deactivate purchase popup
		if((purchasePopUp.activeInHierarchy || purchasePopUpChinese.activeInHierarchy) && Input.GetKeyDown(KeyCode.Escape))
		{
			// Closing through the cross handler also clears isWeaponBtnsLock, so the weapon
			// buttons respond again.
			onPurchasePopUpCrossBtnClick();
		}
		
		
		// check if quit panel is not active and settings panel is not active and mission panel is not active
		// and store panel is not active and controller selecting panel is not active
		// and if player clicks escape button
		// show the quit status panel
		if(!SettingsPanel.activeInHierarchy && !SettingsPanelChinese.activeInHierarchy && !QuitPanel.activeInHierarchy
			&& !QuitPanelChinese.activeInHierarchy && !MissionPanel.activeInHierarchy && !StorePanel.activeInHierarchy
			&& !selectControlScreen.activeInHierarchy && Input.GetKeyDown(KeyCode.Escape) && !isPanelOpen)
		{
			// set the the time scale to 0 , hence game will be paused 
			Time.timeScale = 0;
			
			
			//Pause Background music, pausing will pause the playback of a clip at the position that it is currently being played at
			//Use play() to play from the AudioSource from the beginning of the current clip or select the next clip in the list when playing a random list (which is also played from the beginning of the clip).
			//Use Stop to both stop the playback and reset the playback position to the beginning of the current clip.
			//To modify the playback position by script use time for seconds, timeSamples for samples or Play to play again from a different position.

			GetComponent<AudioSource>().Pause();
			
			// if language is chinese, then activate the quit panel in chinese
			if(Application.systemLanguage == SystemLanguage.Chinese){
				//Show the quit message pop up window for chinese
				QuitPanelChinese.SetActive(true);
				
			}else{
				//Show the quit message pop up window for english
				QuitPanel.SetActive(true);
			}
			

			
			// deactivate all the buttons of main menu for chinese
			if(Application.systemLanguage == SystemLanguage.Chinese){
				// Main buttons are hidden while the quit prompt is open, so they cannot be pressed
				// behind it.
				for(int btnsLoop = 0; btnsLoop<MainPanelChinese.Length; btnsLoop++)
				{
					MainPanelChinese[btnsLoop].SetActive(false);
				}
				
			}else{
				// deactivate all the buttons of main menu for english
				for(int btnsLoop = 0; btnsLoop<MainPanel.Length; btnsLoop++)
				{
					MainPanel[btnsLoop].SetActive(false);
				}
			}
			
		}
		
		// check if settings panel and mission panel are not active
		// and quit panel for english or chinese is active
		// if player presses the escape key and controller scheme selecting panel is not active
		// deactivate quit panel for english and chinese
		// play background music if not active already
		// active the buttons of main menu for english and chinese
        if(!SettingsPanel.activeInHierarchy && !SettingsPanelChinese.activeInHierarchy && (QuitPanel.activeInHierarchy
										|| QuitPanelChinese.activeInHierarchy) && !MissionPanel.activeInHierarchy)
		{
			// Escape is ignored while the control scheme screen is open, so it cannot close the
			// quit prompt from there.
			if(Input.GetKeyDown(KeyCode.Escape) && !selectControlScreen.activeInHierarchy && isPanelOpen)
			{
				// Undoes the freeze set when the quit prompt opened.
				Time.timeScale = 1;
				QuitPanel.SetActive(false);
				QuitPanelChinese.SetActive(false);

			
				// play background music if not playing and condition true
				if(PlayerPrefs.GetInt("musicstatus")== 1 && !GetComponent<AudioSource>().isPlaying)
				{
					// Music resumes only if the setting is on. Otherwise the paused source stays
					// paused.
					GetComponent<AudioSource>().Play();
				}
				
				// check for language chinese
				// activate chinese buttons of main menu
				if(Application.systemLanguage == SystemLanguage.Chinese){
					for(int btnsLoop = 0; btnsLoop<MainPanelChinese.Length; btnsLoop++)
					{
						MainPanelChinese[btnsLoop].SetActive(true);
					}
				}else{
					for(int btnsLoop = 0; btnsLoop<MainPanel.Length; btnsLoop++)
					{
						MainPanel[btnsLoop].SetActive(true);
					}
				}       
				
			}
		}
	}
	
	// start-up ad hook, does nothing
	void startAD()
	{
	}
	
	//Show Back Button Of Store Panel , back button only available for mission panel
	public void onBackFrmStorePanelClick()
	{
		/* this disables the individual storecanvas*/
		StorePanel.SetActive(false);
		// Both copies are hidden, so it makes no difference which language opened the store.
		StorePanelChinese.SetActive(false);
		
		//play sounds , check sound status, if sound status is on then play
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
		
		// if language is chinese then active the chinese based mission panel
		if(Application.systemLanguage == SystemLanguage.Chinese){
			// The store returns to the mission panel, not to the main buttons.
			MissionPanelChinese.SetActive(true); 
		}else{
			MissionPanel.SetActive(true);    
		}
		
		// execute method which deactivates the purchaseable popup
		onPurchasePopUpCrossBtnClick();
	}
	
	//Show Settings Of Setting Panel
	//show setting panel canvas based on english and chinese
	//disable english and chinese main panel canvas buttons 
	public void onSettingsBtnClick()
	{
		/* this enables the settings canvas */
		if(Application.systemLanguage == SystemLanguage.Chinese){
			// This panel holds the sound and music toggles.
			SettingsPanelChinese.SetActive(true);
		}else{
			SettingsPanel.SetActive(true);
		}
		
		//play sounds , check sound status, if sound status is on then play
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}

		
		/* disable the btns of mainmenu  */
		if(Application.systemLanguage == SystemLanguage.Chinese){
			for(int loop = 0;loop<MainPanelChinese.Length; loop++)
			{
				// The main buttons are hidden while settings are open, and they come back on the
				// cross button or on escape.
				MainPanelChinese[loop].SetActive(false);
			}
		
		}else{
			//set main panel buttons to english
			for( int loop = 0;loop<MainPanel.Length; loop++)
			{
				MainPanel[loop].SetActive(false);    
			}
		}
	}
	
	//Back Button Of Setting Panel
	//Disable Settings Panel canvas
	//Enable Main panel canvas
	public void onSettingsCrossBtnClick()
	{
		/* this disables the individual SettingsCanvas*/
		SettingsPanel.SetActive(false);
		// Both copies are hidden, whichever language is shown.
		SettingsPanelChinese.SetActive(false);
		
		//play sounds , check sound status, if sound status is on then play
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
		    GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
		
		
		/*this enables the main canvasdynamically*/
	
		// if language is set to chinese then activate chinese buttons
		// if language is set to english then activate english buttons
		if(Application.systemLanguage == SystemLanguage.Chinese){
			for( int loop = 0;loop<MainPanelChinese.Length; loop++)
			{
				MainPanelChinese[loop].SetActive(true);
			}        
		}else{
			//english buttons
			for( int loop = 0;loop<MainPanel.Length; loop++)
			{
				MainPanel[loop].SetActive(true);    
			}
		}
	}
	
	//Play Button Of Main Panel
	// Active Mission Panel,also one level canvas
	//Deactivate Main Panel Canvas
	public void onPlayBtnClick()
	{
		
		// mission panel is chinese
		if(Application.systemLanguage == SystemLanguage.Chinese){
			// Opening the mission panel does not select a mission. startMissionBtn keeps its
			// previous state until a mission button is pressed.
			MissionPanelChinese.SetActive(true);
		}else{
			MissionPanel.SetActive(true);
		}
		
		
		//play sounds , check sound status, if sound status is on then play
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
		
		
		/* this func disables the btns of mainmenu dynamically */
		// if chinese then deactivate all buttons of chinese main panel based on loop
		// here loop is nothing but the button array
		// if english then deactivate all buttons of english main panel based on loop
		// here loop is nothing but the button array
		if(Application.systemLanguage == SystemLanguage.Chinese){
			for(int loop = 0;loop<MainPanelChinese.Length; loop++)
			{
				// The main buttons are hidden while missions are shown.
				MainPanelChinese[loop].SetActive(false);
			}
		
		}else{
			//set main panel buttons to english
			for( int loop = 0;loop<MainPanel.Length; loop++)
			{
				MainPanel[loop].SetActive(false);    
			}
		}
	}
	
	
	//Show More Button Of Main Panel
	// Opens the link to other game
	// plays the click sound for english
	public void onMoreBtnClick()
	{
		// opens the link of other game page on play store
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
		
		//play sounds , check sound status, if sound status is on then play
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
	}
	
	
	//Show Share Button Of Main Panel
	//plays the click sound for english
	public void onShareBtnClick()
	{
			
		//play sounds , check sound status, if sound status is on then play
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
	}
	
	//Show Remove Ads Button Of Main Panel
	public void onRemoveADSBtnClick()
	{
		// this method works with inapp billing plugin
		// inapp billing plugin used to purchase remove ads
		// removes ads
		inApp.instance.RemoveAds();
		
		//play sounds , check sound status, if sound status is on then play
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
	}
	
	//Show FaceBook Page Of Main Panel
	//Opens the facebook link
	// plays by default as english
	public void onFbBtnClick()
	{
		//opens the fb link , redirects to fb page
		Application.OpenURL("https://www.facebook.com/examplegamestudio");
		
		//play sounds , check sound status, if sound status is on then play
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
	}
	
	
	// Sound On/Off Button Of Settings Panel
	// Set the canvas on/off images for sound
	// set Sound Status to 0 / off
	public void onSoundONBtnClick()
	{
		// if chinese then deactivate chinese based on button, activate chinese sound off button
		// if english then deactivate english sound based on button, activate english sound off button
		// sets sound status to 0
		if(Application.systemLanguage == SystemLanguage.Chinese){
			// The ON button switches sound off, so the visible button always shows the current
			// state.
			soundONbtnChinese.SetActive(false);
			soundOFFbtnChinese.SetActive(true);
		}else{
			soundONbtn.SetActive(false);
			soundOFFbtn.SetActive(true);
		}
		
		// Every click sound checks this key, so the change applies at once.
		PlayerPrefs.SetInt("soundstatus",0);
	}
	
	// Sound On/Off Button Of Settings Panel
	// Set the canvas on/off images for sound
	// set Sound Status to 1 / on
	public void onSoundOFFBtnClick()
	{
		
		// if chinese , deactivate sound off button chinese, activate sound on button chinese
		// if english , deactivate sound off button english, activate sound on button english
		// set sound status to 1, it is on
		if(Application.systemLanguage == SystemLanguage.Chinese){
			soundONbtnChinese.SetActive(true);
			soundOFFbtnChinese.SetActive(false);
		}else{
			soundONbtn.SetActive(true);
			soundOFFbtn.SetActive(false);
		}
		// Written before the check below, so the click confirming sound-on is audible.
		PlayerPrefs.SetInt("soundstatus",1);
		
		//play sounds , check sound status, if sound status is on then play
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
	}
	
	
	// Music On/Off Button Of Settings Panel
	// Set the canvas on/OFF Music
	// set Music Status to 0 / stop playing music and set status to off
	public void onMusicONBtnClick()
	{
		// if chinese then deactivate chinese music on button from canvas, activate chinese music off button
		// if englis then deactivate english music on button from canvas, activate english music off button	
		// set music status to off i.e. 0, and stop the background music also
		if(Application.systemLanguage == SystemLanguage.Chinese){
			// The ON button switches music off.
			musicONbtnChinese.SetActive(false);
			musicOFFbtnChinese.SetActive(true);
		}else{
			musicONbtn.SetActive(false);
			musicOFFbtn.SetActive(true);
		}
		
		// Start and the quit handlers read this key to decide whether to resume music.
		PlayerPrefs.SetInt("musicstatus",0);
		
		// stop the background music
		GetComponent<AudioSource>().Stop();
	}
	
	// Music On/Off Button Of Settings Panel
	// Set the canvas on/OFF Music
	// set Music Status to 1 / STart playing music and set status to On
	public void onMusicOFFBtnClick()
	{
		// if chinese then activate chinese music on button and deactivate music off button
		// if english then activate english music on button and deactivate music off button
		// set music status to 1 , and play background music
		if(Application.systemLanguage == SystemLanguage.Chinese){
			musicONbtnChinese.SetActive(true);
			musicOFFbtnChinese.SetActive(false);
		}else{
			musicONbtn.SetActive(true);
			musicOFFbtn.SetActive(false);
		}
		
		// Set before playing, so later resume checks see music as on.
		PlayerPrefs.SetInt("musicstatus",1);
		
		// if backgorund music is not playing, play background music 
		if(!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play();
		}
		
		//play sounds , check sound status, if sound status is on then play
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
	}
	
	
	// Quit Yes Button Of Quit Panel
	//Called when Quit button is pressed
	//quit the application
	public void onQuitYesBtnClick()
	{
		//This will quit your application. This is ignored when running in the web player.
		Application.Quit();
		
		// Application.Quit is requested first. The click sound may not be heard before the
		// application exits.
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
	}
	
	// Quit No Button Of Quit Panel
	public void onQuitNoBtnClick()
	{
		//Set time scale to 1
		Time.timeScale=1;
		
		// deactivate english and chinese quit panel
		QuitPanel.SetActive(false);
		// Both copies are hidden, whichever language is shown.
		QuitPanelChinese.SetActive(false);
		
		// play background music if not playing already and music is on
		if(PlayerPrefs.GetInt("musicstatus")== 1 && !GetComponent<AudioSource>().isPlaying)
		{
			// Resumes the music paused when the quit prompt opened, but only if music is on.
			GetComponent<AudioSource>().Play();
		}
		
		// set main panel buttons to alive respective to chinese and english

		if(Application.systemLanguage == SystemLanguage.Chinese){
			for(int btnsLoop = 0; btnsLoop<MainPanelChinese.Length; btnsLoop++)
			{
				MainPanelChinese[btnsLoop].SetActive(true);
			}
		}else{
			for(int btnsLoop = 0; btnsLoop<MainPanel.Length; btnsLoop++)
			{
				MainPanel[btnsLoop].SetActive(true);
			}
		} 
		
		// plays click sound
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
	}
	
	// Back Button Of Mission Panel
	// open main menu panel by deactivating mission panel canvas
	// deactivate all mission panel widgets
	public void BackBtnFromMissionPanel()
	{
		//Deactivate the mission panel from the hierarchy
		MissionPanel.SetActive(false);
		// Both copies are hidden, whichever language is shown.
		MissionPanelChinese.SetActive(false);
		
		//play sounds , check sound status, if sound status is on then play
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
		//activate english and chinese main Panel
		if(Application.systemLanguage == SystemLanguage.Chinese){
			for(int loop = 0; loop<MainPanelChinese.Length; loop++)
			{
				MainPanelChinese[loop].SetActive(true);
			}
		}else{
			for(int loop = 0;loop<MainPanel.Length; loop++)
			{
				MainPanel[loop].SetActive(true);
			}
		}
		
		// deaactivate mission objective window and mission window
		for(int loop = 0;loop< missionWindows.Length;loop++)
		{
			// Indexes missionObjectives with the length of missionWindows, so both arrays must be
			// the same length. Only the English objectives are cleared here.
			missionWindows[loop].SetActive(false);
			missionObjectives[loop].SetActive(false);
		}
		
		// deactivate the start mission button
		startMissionBtn.SetActive(false);
		
		// enable the animator of the mission 1
		missionBtns[0].GetComponent<Animator>().enabled = true;
	}
	
	/// <summary>
	/// Set once a mission load starts, so repeated taps cannot start a second load. It is reset
	/// only in Start.
	/// </summary>
	private bool isSelectBtnPress; // a boolean which checks if user has pressed any button of any menu 
	/// <summary>
	/// Static flags read outside this menu to pick the control scheme.
	/// </summary>
	public static  bool isGyroSelect;
	public static bool isSwipeSelect;

	// Start of Mission Button
	public void SelectMissionBtn()
	{
		//check the boolean variable which checks if user has pressed any button of any menu 
		
		if(!isSelectBtnPress)
		{
			//Check if the device supports the gyroscope, if it does then load the mission
			if(SystemInfo.supportsGyroscope)
			{
				// A mission can only be started on devices with a gyroscope. Without one, the
				// player gets the sorry screen instead.
				isGyroSelect = true;
				
				// The loading screen is skipped when entering from the shop. The scene load below
				// still starts.
				if(!GamePlayManager.isShop)
				{	
					// if chinese then activate loading screen chinese and loading window containing load progress for chinese as true
					// if english then activate loading screen english and loading window containing load progress for english as true
					
					if(Application.systemLanguage == SystemLanguage.Chinese){
						loadingscreenChinese.SetActive(true);
						loadingWindowSliderChinese.gameObject.SetActive(true);
					}else{
						loadingscreen.SetActive(true);
						loadingText.gameObject.SetActive(true);
						loadingWindowSlider.gameObject.SetActive(true);
					}
				}
			
				if(CurrentLevel == 1)
				{
					// Mission N loads build index N + 1, so mission 1 loads index 2 and mission 6
					// loads index 7. Levels 7 and 8 match no branch, and nothing loads.
					asyncLoadingOperation = Application.LoadLevelAsync(2);
				}	
				else if(CurrentLevel == 2)
				{
					asyncLoadingOperation = Application.LoadLevelAsync(3);
				}
				else if(CurrentLevel == 3)
				{
					asyncLoadingOperation = Application.LoadLevelAsync(4);
				}
				else if(CurrentLevel == 4)
				{
					asyncLoadingOperation = Application.LoadLevelAsync(5);
				}
				else if(CurrentLevel == 5)
				{
					asyncLoadingOperation = Application.LoadLevelAsync(6);
				}
				else if(CurrentLevel == 6)
				{
					asyncLoadingOperation = Application.LoadLevelAsync(7);
				}
			
				//play sounds , check sound status, if sound status is on then play
				if(PlayerPrefs.GetInt("soundstatus")==1)
				{
					//Plays an AudioClip, and scales the AudioSource volume by volumeScale
					//This function does not support looping AudioClips
					GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
				}
				
				//set SelectBtnpress to true
				isSelectBtnPress = true;
				
				// activate main panel buttons english and chinese when game is not in shop state
				if(!GamePlayManager.isShop)
				{
					// The main buttons are reactivated during loading. This has no effect in shop
					// state.
					if(Application.systemLanguage == SystemLanguage.Chinese){
						for(int btnsLoop = 0; btnsLoop<MainPanelChinese.Length; btnsLoop++)
						{
							MainPanelChinese[btnsLoop].SetActive(true);
						}
					}else{
						for(int btnsLoop = 0; btnsLoop<MainPanel.Length; btnsLoop++)
						{
							MainPanel[btnsLoop].SetActive(true);
						}
					}
				
				}
			}
			
			
			
			
			else
			{
				
				// if the device is not supported, then activate the sorry screen, so user can't enter a game in below conditions
				// gyroscope should be in the device
				//check english and chinese for sorryscreen canvas
				if(Application.systemLanguage == SystemLanguage.Chinese){
					// Shown only when no gyroscope is present. The store and mission panels are
					// hidden behind it.
					sorryscreenChinese.SetActive(true);
				}else{
					sorryscreen.SetActive(true);
				}
				
				
				// set the store and mission menus inactive
				StorePanel.SetActive(false);
				StorePanelChinese.SetActive(false);
				MissionPanel.SetActive(false);
				MissionPanelChinese.SetActive(false);
				
				
				// invoke StartMissionBtn after 4 seconds, which hides the sorry screen and shows the store panel again
				// invoke method of unity engine used to invoke the function
				Invoke("StartMissionBtn",4f);
			}
		}	
	}
	// start mission btn
	// deactivate sorry screen
	// activate the store panel
	public void StartMissionBtn()
	{	
		
		//deactivate english and chinese sorry screen
		sorryscreen.SetActive(false);
		// Both copies are hidden, whichever language is shown.
		sorryscreenChinese.SetActive(false);
		
		// activate the store panel for english and chinese
		if(Application.systemLanguage == SystemLanguage.Chinese){
			StorePanelChinese.SetActive(true);
		}else{
			StorePanel.SetActive(true);
		}
		
		//play sounds , check sound status, if sound status is on then play
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			//Plays an AudioClip, and scales the AudioSource volume by volumeScale
			//This function does not support looping AudioClips
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
	}
	
	// Mission Button One
	// current level  = 1
	// play sound 
	// active first mission objective window
	public void OnMission1BtnClick()
	{
		// Mission 1 is always startable, so no unlock key is checked.
		startMissionBtn.SetActive(true);
		
		// initialize the current level to 1
		CurrentLevel = 1;
		
		// run the loop based on the total number of mission buttons
		// if loop value is equal to current level
		// activate the buttong from list
		// else 
		// deactivate the button
		// useful for checking and diaplaying the weapon name on mission window
		for(int loop = 1;loop<=8; loop++)
		{	
			// Exactly one recommended-weapon badge is shown, the one for the current level. In the
			// current language only, the others are hidden in both languages.
			if(loop == CurrentLevel)
			{
				// activate mission button for english and chinese
				if(Application.systemLanguage == SystemLanguage.Chinese){
					recommendedWeaponChinese[loop].SetActive(true);
				}else{
					recommendedWeapon[loop].SetActive(true);
				}
			}
			else
			{
				recommendedWeapon[loop].SetActive(false);
				recommendedWeaponChinese[loop].SetActive(false);
			}
		}
		
		
		// play selection button sound if sound status is 1
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
		// turn off all the mission windows , until starting window
		// deactvate all the mission objectives window
		// set the mission window to 0
		// check for language , activate english missionobjective and mission window
		// if chinese , then acitvate chinese missionobjectives and mission window
		for(int loop = 0; loop< missionWindows.Length;loop++)
		{
			// Exactly one mission window is shown, at index CurrentLevel - 1.
			if(loop == 0)
			{
				missionWindows[0].SetActive(true);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[0].SetActive(true);
				}else{
					missionObjectives[0].SetActive(true);
				}
			}
			else
			{
				missionWindows[loop].SetActive(false);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[loop].SetActive(false);
				}else{
					missionObjectives[loop].SetActive(false);
				}
			}
		}
	}
	
	// Mission Button Two
	// current level  = 2
	// check player pref key mission 2 active
	// if the key mission two active
	// then activate the start mission button
	// else deactivate the mission button
	// check if the value is equal to 2
	// if yes, active the mission button from the list
	// else deactivate the button from the list
	// play sounds 
	// based on language only display the panel
	public void OnMission2BtnClick()
	{
		// set current level to 2
		CurrentLevel = 2;
		
		// check the mission button is active or not
		if(PlayerPrefs.GetInt("Mission2ActivationStatus")==1)
		{
			// The start button follows the unlock flag, so a locked mission can be viewed but not
			// started.
			startMissionBtn.SetActive(true);
		}
		else
		{
			startMissionBtn.SetActive(false);
		}
		
		
		// run the loop based on the total number of mission buttons
		// if loop value is equal to current level
		// activate the buttong from list
		// else 
		// deactivate the button
		// useful for checking and diaplaying the weapon name on mission window
		for(int loop = 1;loop<=8; loop++)
		{	
			// Same single-badge rule as mission 1. Index equals the level number.
			if(loop == CurrentLevel)
			{
				
				// check for chinese and activate the button from list
				if(Application.systemLanguage == SystemLanguage.Chinese){
					recommendedWeaponChinese[loop].SetActive(true);
				}else{
					recommendedWeapon[loop].SetActive(true);
				}
			}
			else
			{
				recommendedWeapon[loop].SetActive(false);
				recommendedWeaponChinese[loop].SetActive(false);
			}
		}
		
		// play the click sound if sound status is 1
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
		
		// edit the second window of the mission window , and activate the window
		
		for(int loop = 0; loop< missionWindows.Length;loop++)
		{
			// The window index is the level minus one.
			if(loop == 1)
			{
				missionWindows[1].SetActive(true);
				
				// run the loop for the list of mission objectives
				// activate the mission objectives based on the language (chinese and english)
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[1].SetActive(true);
				}else{
					missionObjectives[1].SetActive(true);
				}
			}
			else
			{
				missionWindows[loop].SetActive(false);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[loop].SetActive(false);
				}else{
					missionObjectives[loop].SetActive(false);
				}
			}
		}
	}
	
	// Mission Button Three
	// current level  = 3
	// For loop on all mission btns if equal to current level then activate chineese or english image from the list
	// check player pref key mission 3 active
	// if the key mission three active
	// then activate the start mission button
	// else deactivate the mission button
	// check for 3rd mission button
	// if yes then activate the mission button from the list
	// else deactivate the mission button
	// play sounds 
	// LAnguage based on mission panel
	public void OnMission3BtnClick()
	{
		// The start button is decided after the badges here. The order does not matter because the
		// two steps touch different objects.
		CurrentLevel = 3;

		// activate the recommended weapon for the current level, deactivate the others
		for(int loop = 1;loop<=8; loop++)
		{	
			if(loop == CurrentLevel)
			{
				if(Application.systemLanguage == SystemLanguage.Chinese){
					recommendedWeaponChinese[loop].SetActive(true);
				}else{
					recommendedWeapon[loop].SetActive(true);
				}
			}
			else
			{
				recommendedWeapon[loop].SetActive(false);
				recommendedWeaponChinese[loop].SetActive(false);
			}
		}

		// check the mission button is active or not
		if(PlayerPrefs.GetInt("Mission3ActivationStatus")==1)
		{
			// Follows the same unlock key that Start uses for the lock icon.
			startMissionBtn.SetActive(true);
		}
		else
		{
			startMissionBtn.SetActive(false);
		}
		
		// play sound
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
		
		// edit the third  window of the mission window , and activate the window
		for(int loop = 0; loop< missionWindows.Length;loop++)
		{
			// The window index is the level minus one.
			if(loop == 2)
			{
				missionWindows[2].SetActive(true);
				
				// check for the language, if chinese then activate mission mission objectives for chinese
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[2].SetActive(true);
				}else{
					missionObjectives[2].SetActive(true);
				}
			}
			else
			{
				missionWindows[loop].SetActive(false);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[loop].SetActive(false);
				}else{
					missionObjectives[loop].SetActive(false);
				}
			}
		}
	}
	
	// Mission Button Four
	// current level  = 4
	// For loop on all mission btns if equal to current level then activate chineese or english image from the list
	// check player pref key mission 4 active
	// if the key mission four active
	// then activate the start mission button
	// else deactivate the mission button
	// check for 4th mission button
	// if yes then activate the mission button from the list
	// else deactivate the mission button
	// play sounds 
	// Language based on Mission window
	public void OnMission4BtnClick()
	{
		// Same rule as missions 2 and 3: a badge for the level, the unlock key for the start
		// button, and window index level minus one.
		CurrentLevel = 4;
		
		// do for loop based on total mission bumber of buttons for english and chinese
		// if currentlevel = loop, then activate item no from the list
		for(int loop = 1;loop<=8; loop++)
		{	
			if(loop == CurrentLevel)
			{
				if(Application.systemLanguage == SystemLanguage.Chinese){
					recommendedWeaponChinese[loop].SetActive(true);
				}else{
					recommendedWeapon[loop].SetActive(true);
				}
			}
			else
			{
				recommendedWeapon[loop].SetActive(false);
				recommendedWeaponChinese[loop].SetActive(false);
			}
		}
		
		// check if mission is active or not
		// if active then start mission button
		// else deactivate mission button
		if(PlayerPrefs.GetInt("Mission4ActivationStatus")==1)
		{
			// Follows the same unlock key that Start uses for the lock icon.
			startMissionBtn.SetActive(true);
		}
		else
		{
			startMissionBtn.SetActive(false);
		}
		
		
		// play sound
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
		
		// edit the fourth window of the mission window , and activate the window
		for(int loop = 0; loop< missionWindows.Length;loop++)
		{
			// activate mission window for english and chinese
			if(loop == 3)
			{
				// The window index is the level minus one.
				missionWindows[3].SetActive(true);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[3].SetActive(true);
				}else{
					missionObjectives[3].SetActive(true);
				}
			}
			else
			{
				missionWindows[loop].SetActive(false);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[loop].SetActive(false);
				}else{
					missionObjectives[loop].SetActive(false);
				}
			}
		}
	}
	
	// Mission Button Five
	// current level  = 5
	// for loop on mission buttons board based on chinese and english
	// if loop = current level then activating corresponding item from the list
	// check player pref key mission 5 active or not
	// if yes  , activate start mission button
	// else deactivate
	// play sound
	// Do for loop for mission window board and based on loop , active mission window and objectis from the list corresponding to chiness and english
	public void OnMission5BtnClick()
	{
		// Same rule as the previous missions, keyed on Mission5ActivationStatus.
		CurrentLevel = 5;
		
		// check for english and chinese recommended sign, if loop == current level then activate the recomended badge/sign for weapon
		for(int loop = 1;loop<=8; loop++)
		{	
			if(loop == CurrentLevel)
			{
				if(Application.systemLanguage == SystemLanguage.Chinese){
					recommendedWeaponChinese[loop].SetActive(true);
				}else{
					recommendedWeapon[loop].SetActive(true);
				}
			}
			else
			{
				recommendedWeapon[loop].SetActive(false);
				recommendedWeaponChinese[loop].SetActive(false);
			}
		}
		
		// check if mission is set or not , if set is  true then activate the mission start button
		if(PlayerPrefs.GetInt("Mission5ActivationStatus")==1)
		{
			// Follows the same unlock key that Start uses for the lock icon.
			startMissionBtn.SetActive(true);
		}
		else
		{
			startMissionBtn.SetActive(false);
		}
		
		// play sounds
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
		
		// Only window 4 is left active.
		for(int loop = 0; loop< missionWindows.Length;loop++)
		{
			// active mission winodw and objective for english and chinese
			if(loop == 4)
			{
				missionWindows[4].SetActive(true);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[4].SetActive(true);
				}else{
					missionObjectives[4].SetActive(true);
				}
			}
			else
			{
				missionWindows[loop].SetActive(false);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[loop].SetActive(false);
				}else{
					missionObjectives[loop].SetActive(false);
				}
			}
		}
	}

	// Mission Button Six
	// current level  = 6
	// for loop on mission buttons board based on chinese and english
	// if loop = current level then activating corresponding item from the list
	// check player pref key mission 6 active or not
	// if yes  , activate start mission button
	// else deactivate
	// play sound
	// Do for loop for mission window board and based on loop , active mission window and objectis from the list corresponding to chiness and english
	public void OnMission6BtnClick()
	{
		// Same rule as the previous missions, keyed on Mission6ActivationStatus.
		CurrentLevel = 6;
		
		// check for english and chinese recommended sign, if loop == current level then activate the recomended badge/sign for weapon
		for(int loop = 1;loop<=8; loop++)
		{	
			if(loop == CurrentLevel)
			{
				if(Application.systemLanguage == SystemLanguage.Chinese){
					recommendedWeaponChinese[loop].SetActive(true);
				}else{
					recommendedWeapon[loop].SetActive(true);
				}
			}
			else
			{
				recommendedWeapon[loop].SetActive(false);
				recommendedWeaponChinese[loop].SetActive(false);
			}
		}
		
		// check if mission is set or not , if set is  true then activate the mission start button
		if(PlayerPrefs.GetInt("Mission6ActivationStatus")==1)
		{
			// Follows the same unlock key that Start uses for the lock icon.
			startMissionBtn.SetActive(true);
		}
		else
		{
			startMissionBtn.SetActive(false);
		}
		
		// play sounds
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
		
		// Only window 5 is left active.
		for(int loop = 0; loop< missionWindows.Length;loop++)
		{
			// active mission winodw and objective for english and chinese
			if(loop == 5)
			{
				missionWindows[5].SetActive(true);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[5].SetActive(true);
				}else{
					missionObjectives[5].SetActive(true);
				}
			}
			else
			{
				missionWindows[loop].SetActive(false);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[loop].SetActive(false);
				}else{
					missionObjectives[loop].SetActive(false);
				}
			}
		}
	}

	// Mission Button Seven 
	// current level  = 7
	// for loop on mission buttons board based on chinese and english
	// if loop = current level then activating corresponding item from the list
	// check player pref key mission 7 active or not
	// if yes  , activate start mission button
	// else deactivate
	// play sound
	// Do for loop for mission window board and based on loop , active mission window and objectis from the list corresponding to chiness and english
	public void OnMission7BtnClick()
	{
		// Missions 7 and 8 use a different key pattern from missions 2 to 6. Nothing in this file
		// writes these keys.
		CurrentLevel = 7;
		
		// check for english and chinese recommended sign, if loop == current level then activate the recomended badge/sign for weapon
		for(int loop = 1;loop<=8; loop++)
		{	
			if(loop == CurrentLevel)
			{
				if(Application.systemLanguage == SystemLanguage.Chinese){
					recommendedWeaponChinese[loop].SetActive(true);
				}else{
					recommendedWeapon[loop].SetActive(true);
				}
			}
			else
			{
				recommendedWeapon[loop].SetActive(false);
				recommendedWeaponChinese[loop].SetActive(false);
			}
		}
		
		// check if mission is set or not , if set is  true then activate the mission start button
		if(PlayerPrefs.GetInt("mission7status")==1)
		{
			// The start button appears only when mission7status is 1.
			startMissionBtn.SetActive(true);
		}
		else
		{
			startMissionBtn.SetActive(false);
		}
		
		// play sounds
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
		
		// Requires missionWindows to have at least seven entries.
		for(int loop = 0; loop< missionWindows.Length;loop++)
		{
			// active mission winodw and objective for english and chinese
			if(loop == 6)
			{
				missionWindows[6].SetActive(true);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[6].SetActive(true);
				}else{
					missionObjectives[6].SetActive(true);
				}
			}
			else
			{
				missionWindows[loop].SetActive(false);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[loop].SetActive(false);
				}else{
					missionObjectives[loop].SetActive(false);
				}
			}
		}
	}

	// Mission Button Eight 
	// current level  = 8
	// for loop on mission buttons board based on chinese and english
	// if loop = current level then activating corresponding item from the list
	// check player pref key mission 8 active or not
	// if yes  , activate start mission button
	// else deactivate
	// play sound
	// Do for loop for mission window board and based on loop , active mission window and objectis from the list corresponding to chiness and english
	public void OnMission8BtnClick()
	{
		// Uses the mission8status key pattern, like mission 7.
		CurrentLevel = 8;
		
		// check for english and chinese recommended sign, if loop == current level then activate the recomended badge/sign for weapon
		for(int loop = 1;loop<=8; loop++)
		{	
			if(loop == CurrentLevel)
			{
				if(Application.systemLanguage == SystemLanguage.Chinese){
					recommendedWeaponChinese[loop].SetActive(true);
				}else{
					recommendedWeapon[loop].SetActive(true);
				}
			}
			else
			{
				recommendedWeapon[loop].SetActive(false);
				recommendedWeaponChinese[loop].SetActive(false);
			}
		}
		
		// check if mission is set or not , if set is  true then activate the mission start button
		if(PlayerPrefs.GetInt("mission8status")==1)
		{
			// The start button appears only when mission8status is 1.
			startMissionBtn.SetActive(true);
		}
		else
		{
			startMissionBtn.SetActive(false);
		}
		
		// play sounds
		if(PlayerPrefs.GetInt("soundstatus")==1)
		{
			GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
		}
		
		
		// Requires missionWindows to have at least eight entries.
		for(int loop = 0; loop< missionWindows.Length;loop++)
		{
			// active mission winodw and objective for english and chinese
			if(loop == 7)
			{
				missionWindows[7].SetActive(true);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[7].SetActive(true);
				}else{
					missionObjectives[7].SetActive(true);
				}
			}
			else
			{
				missionWindows[loop].SetActive(false);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					missionObjectivesChinese[loop].SetActive(false);
				}else{
					missionObjectives[loop].SetActive(false);
				}
			}
		}
	}
	
	// Shop Item M1911 Btn For Weapon Store
	//if weapon btn is not lock
	// set weapon index to 0
	// play click sound
	// active store items based on loop
	// set accuracy guns text , magazine gun text , and reload gun text
	// set selectBtn to true
	public void onM1911btnClick()
	{
		// While a purchase pop-up is open, all weapon buttons are ignored.
		// onPurchasePopUpCrossBtnClick clears this flag.
		if (!isWeaponBtnsLock)
		{
			// The M1911 is always owned, so it is selected directly with no unlock check.
			selectedWeapon = 1;
			// weaponIndex 0 matches no purchase branch, so Buy does nothing for the M1911.
			weaponIndex = 0;
			
				//play sounds , check sound status, if sound status is on then play
			if (PlayerPrefs.GetInt ("soundstatus") == 1) {
					//Plays an AudioClip, and scales the AudioSource volume by volumeScale
					//This function does not support looping AudioClips
					GetComponent<AudioSource> ().PlayOneShot (btnClickSound, 2f);
				}
		
			// activate the M1911 on the store panel
			// deactivate other stores items
			for(int loop = 0;loop<shopItems.Length;loop++)
			{
				if(loop == 0)
				{
					// shopItems order is 0 = M1911, 1 = AK47, 2 = M4, 3 = MP5, 4 = shotgun, 5 =
					// sniper.
					shopItems[loop].SetActive(true);
				}
				else
				{
					shopItems[loop].SetActive(false);
				}
			}
			
			// set the info about the weapon
			// set the text of accuracy text of gun to 50 percent
			// set the text of magzine gun text to 10 bullets per magazine 
			// set the text of reload gun text reload text to 10 seconds
			accuracyGunsText.text = "50%";
			// These stats are display strings only and are not read back anywhere in this file.
			magzineGunsText.text = "10";
			relaodGunsText.text = "10";
			
			// for selecting the weapon , set select btn as active, to equip the current selected gun
			selectBtn.SetActive(true);
		}
	}
	
	
	// Shop Item AK47 Btn For Weapon Store
	// do setText empty for purhcase popup for english and chinese
	// set the weapon index to 1
	// check the ak47 he player pref key is not available
	// this means the player has not unlocked yet
	// set is weapon btn to true so that lock can be activated over it
	// deactivate the select btn , so user cannot select the weapon
	// if .....AK47 is not unlocked, then purchase it an save it another time
		// check for chinese
		// show purchase pop up of chinese and english
		// set the coins int he purchase pop up text to 4000 based on chinese and english
	// play sound and check if sound status is 1
	// based on loop active the object from the list and deactive others
	// set the text of accuracy text of gun to 60 percent
	// set the text of magzine gun text to 6 bullets per magazine 
	// set the text of reload gun text reload text to 15 seconds
	public void onAK47btnClick()
	{
		if (!isWeaponBtnsLock)
		{
			// setText as empty
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			// Clears any message left from a previous purchase attempt before showing this weapon.
			purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			
			// set weapon index to 1
			weaponIndex = 1;
			
			// cheek if ak47 key is avilable
			if(PlayerPrefs.GetInt("AK47unlocked") == 1)
			{	
				// activate select button , so weapon can be .
				selectBtn.SetActive(true);
				// Only owned weapons change selectedWeapon. Viewing a locked weapon keeps the
				// previous choice.
				selectedWeapon = 2;
			}
			else
			{
				// set the is weapon lock
				// deactivate the select btn
				isWeaponBtnsLock = true;
				// Locks the other weapon buttons until the pop-up is closed.
				selectBtn.SetActive(false);
				
				// activate pop up for chinese and english with price tag
				if(Application.systemLanguage == SystemLanguage.Chinese){
					purchasePopUpChinese.SetActive(true);
				}else{
					purchasePopUp.SetActive(true);	
				}
				
				// The displayed price must match the 4000 checked and deducted in
				// onPurchasePopUpBuyBtnClick.
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "4000";
				purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "4000";
			}
			
			// play sounds if state is 1
			if(PlayerPrefs.GetInt("soundstatus")==1)
			{
				GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
			}
			
			// based on loop
			// activate the object from the item list , and based on the loop
			// deative the other non required object from the list
			for(int loop = 0;loop<shopItems.Length;loop++)
			{
				if(loop == 1)
				{
					// The preview is shown whether or not the weapon is owned.
					shopItems[loop].SetActive(true);
				}
				else
				{
					shopItems[loop].SetActive(false);
				}
			}
			
			// set the info about the weapon
			// set the text of accuracy text of gun to 60 percent
			// set the text of magzine gun text to 6 bullets per magazine 
			// set the text of reload gun text reload text to 15 seconds
			accuracyGunsText.text = "60%";
			magzineGunsText.text = "6";
			relaodGunsText.text = "15";
			
			
		}
	}
	
	
	// Shop Item MP5 Btn For Weapon Store
	// do setText empty for purhcase popup for english and chinese
	// set the weapon index to 4
	// check the MP5 player pref key is not available
	// this means the player has not unlocked yet
	// set is weapon btn to true so that lock can be activated over it
	// deactivate the select btn , so user cannot select the weapon
	// if ..... MP5 is not unlocked, then purchase it an save it another time
		// check for chinese
		// show purchase pop up of chinese and english
		// set the coins int he purchase pop up text to 6000 based on chinese and english
	// play sound and check if sound status is 1
	// based on loop active the object from the list and deactive others
	// set the text of accuracy text of gun to 80 percent
	// set the text of magzine gun text to 10 bullets per magazine 
	// set the text of reload gun text reload text to 10 seconds
	public void onMP5btnClick()
	{
		if (!isWeaponBtnsLock)
		{
			
			// setText as empty
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			// Clears any message left from a previous purchase attempt.
			purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			
			// set weapon index to 4
			weaponIndex = 4;
			
			// check if MP5 is unlocked or not
			if(PlayerPrefs.GetInt("MP5unlocked") == 1)
			{
				// activate select button to select the weapon 
				// set selected weapon to 4
				selectBtn.SetActive(true);
				// weaponIndex 4 and selectedWeapon 4 both mean MP5 here.
				selectedWeapon = 4;
			}
			else
			{
				// set is weapon lock to true
				// deactivate select weapon btn
				isWeaponBtnsLock = true;
				selectBtn.SetActive(false);
				
				// activate purchase pop up for chinese or english
				// set the price of MP5
				if(Application.systemLanguage == SystemLanguage.Chinese){
					purchasePopUpChinese.SetActive(true);
				}else{
					purchasePopUp.SetActive(true);	
				}
				
				// Must match the 6000 checked and deducted on purchase.
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "6000";
				purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "6000";
			}
			
			// play sounds if state is 1
			if(PlayerPrefs.GetInt("soundstatus")==1)
			{
				GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
			}
			
			// based on loop
			// activate the object from the item list , and based on the loop
			// deative the other non required object from the list
			for(int loop = 0;loop<shopItems.Length;loop++)
			{
				if(loop == 3)
				{
					// The MP5 preview is at shopItems position 3.
					shopItems[loop].SetActive(true);
				}
				else
				{
					shopItems[loop].SetActive(false);
				}
			}
			
			// set the info about the weapon
			// set the text of accuracy text of gun to 80 percent
			// set the text of magzine gun text to 10 bullets per magazine 
			// set the text of reload gun text reload text to 10 seconds
			accuracyGunsText.text = "80%";
			magzineGunsText.text = "10";
			relaodGunsText.text = "10";
			
		}
	}
	
	// Shop Item ShotGun Btn For Weapon Store
	// do setText empty for purhcase popup for english and chinese
	// set the weapon index to 5
	// check the ShotGun player pref key is not available
	// this means the player has not unlocked yet
	// set is weapon btn to true so that lock can be activated over it
	// deactivate the select btn , so user cannot select the weapon
	// if .....Shotgun is not unlocked, then purchase it an save it another time
		// check for chinese
		// show purchase pop up of chinese and english
		// set the coins int he purchase pop up text to 10,000 based on chinese and english
	// play sound and check if sound status is 1
	// based on loop active the object from the list and deactive others
	// set the text of accuracy text of gun to 90 percent
	// set the text of magzine gun text to 10 bullets per magazine 
	// set the text of reload gun text reload text to 6 seconds
	public void onShotGunbtnClick()
	{
		if (!isWeaponBtnsLock)
		{
			// setText as empty
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			// Clears any message left from a previous purchase attempt.
			purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			
			// set weapon index to 5
			weaponIndex = 5;
			
			// check if shotgun key is available or not
			if(PlayerPrefs.GetInt("ShotGununlocked") == 1)
			{	
				// activate the select button for selecting weapon
				// set selecte weapon to 5
				selectBtn.SetActive(true);
				// weaponIndex 5 and selectedWeapon 5 both mean the shotgun.
				selectedWeapon = 5;
			}
			else
			{
				// set is weapon lock to true
				// deactivate the select button, as weapon is not unlocked
				isWeaponBtnsLock = true;
				selectBtn.SetActive(false);
				
				// activate purchase pop up for chinese or english
				// set the price of shot gun
				if(Application.systemLanguage == SystemLanguage.Chinese){
					purchasePopUpChinese.SetActive(true);
				}else{
					purchasePopUp.SetActive(true);	
				}
				
				// Must match the 10000 checked and deducted on purchase.
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "10000";
				purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "10000";
			}
			
			// play sound if sound status is 1
			if(PlayerPrefs.GetInt("soundstatus")==1)
			{
				GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
			}
			
			// active the object from the item list , and based on the loop
			// deative the other non required object from the list
			for(int loop = 0;loop<shopItems.Length;loop++)
			{
				if(loop == 4)
				{
					// The shotgun preview is at shopItems position 4.
					shopItems[loop].SetActive(true);
				}
				else
				{
					shopItems[loop].SetActive(false);
				}
			}
			
			// set the info about the weapon
			// set the text of accuracy text of gun to 90 percent
			// set the text of magzine gun text to 10 bullets per magazine 
			// set the text of reload gun text reload text to 6 seconds
			accuracyGunsText.text = "90%";
			magzineGunsText.text = "10";
			relaodGunsText.text = "6";
			
		}
	}
	
	// Shop Item Sniper Btn For Weapon Store
	// do setText empty for purhcase popup for english and chinese
	// set the weapon index to 3
	// check the Sniper player pref key is not available
	// this means the player has not unlocked yet
	// set is weapon btn to true so that lock can be activated over it
	// deactivate the select btn , so user cannot select the weapon
	// if Sniper is not unlocked, then purchase it an save it another time
		// check for chinese
		// show purchase pop up of chinese and english
		// set the coins int he purchase pop up text to 7,000 based on chinese and english
	// play sound and check if sound status is 1
	// based on loop active the object from the list and deactive others
	// set the text of accuracy text of gun to 100 percent
	// set the text of magzine gun text to 10 bullets per magazine 
	// set the text of reload gun text reload text to 10 seconds
	public void onSinpperGunbtnClick()
	{
		if (!isWeaponBtnsLock)
		{
			
			// setText as empty
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			// Clears any message left from a previous purchase attempt.
			purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			
			// set weapon index to 3
			weaponIndex = 3;
			
			// check if syniper is unlocked or not
			if(PlayerPrefs.GetInt("SnipperGununlocked") == 1)
			{
				// activate select weapon btn 
				// set weapon selection index to 6
				selectBtn.SetActive(true);
				// The sniper uses weaponIndex 3 but selectedWeapon 6.
				selectedWeapon = 6;
			}
			else
			{
				// set is weapon btn true
				// deactivate select btn
				isWeaponBtnsLock = true;
				selectBtn.SetActive(false);
				
				// activate chinese or english pop up purchase wdiget
				// set the value of syniper gun
				if(Application.systemLanguage == SystemLanguage.Chinese){
					purchasePopUpChinese.SetActive(true);
				}else{
					purchasePopUp.SetActive(true);	
				}
				
				// Must match the 7000 checked and deducted on purchase.
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "7000";
				purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "7000";
				
			}
			
			// play sound if sound status true
			if(PlayerPrefs.GetInt("soundstatus")==1)
			{
				GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
			}
			
			// based on the widget index , activate widget from the list
			// else deactivate other widget from the list
			for(int loop = 0;loop<shopItems.Length;loop++)
			{
				if(loop == 5)
				{
					// The sniper preview is at shopItems position 5.
					shopItems[loop].SetActive(true);
				}
				else
				{
					shopItems[loop].SetActive(false);
				}
			}
			
			// set the info about the weapon
			// set the text of accuracy text of gun to 100 percent
			// set the text of magzine gun text to 10 bullets per magazine 
			// set the text of reload gun text reload text to 10 seconds
			accuracyGunsText.text = "100%";
			magzineGunsText.text = "10";
			relaodGunsText.text = "10";
		}
	}
	
	
	// Shop Item M4 Btn For Weapon Store
	// set weapon index to 2
	// do setText empty for purhcase popup for english and chinese
	// check the M4 player pref key is not available
	// this means the player has not unlocked yet
	// make sure to deactivate the select weapon button
	// set the weapon lock to 1
	// show purchase pop up for english and chinese
	// set pop text prize tag to 5000
	// check the weapon lock and set it to true after if tag
	// play sound if sound status is 1
	// based on the loop , activate the widget for item list
	// else deactivate other widget from item list
	// edit the text related to accuract of gun to 70
	// set the text of magzine gun text to 10 bullets per magazine 
	// set the text of reload gun text reload text to 10 seconds
	public void onM4btnClick()
	{
		if (!isWeaponBtnsLock)
		{
			// set the weapon index to 2
			weaponIndex = 2;
			
			// do setText empty for purhcase popup for english and chinese
			purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			// Clears any message left from a previous purchase attempt.
			purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
			
			// check the M4 player pref key is not available
			// this means the player has not unlocked yet
			// make sure to deactivate the select weapon button
			// set the weapon lock to 1
			// show purchase pop up for english and chinese
			// set pop text prize tag to 5000
			// check the weapon lock and set it to true after if tag
			if(PlayerPrefs.GetInt("M4unlocked") == 1)
			{
				selectBtn.SetActive(true);
				// The M4 uses weaponIndex 2 and selectedWeapon 3.
				selectedWeapon = 3;
			}
			else
			{
				selectBtn.SetActive(false);
				if(Application.systemLanguage == SystemLanguage.Chinese){
					purchasePopUpChinese.SetActive(true);
				}else{
					purchasePopUp.SetActive(true);	
				}
				// Must match the 5000 checked and deducted on purchase.
				purchasePopUp.transform.FindChild("CoinsText").GetComponent<Text>().text = "5000";
				purchasePopUpChinese.transform.FindChild("CoinsText").GetComponent<Text>().text = "5000";
				// Locks the weapon buttons until the pop-up is closed.
				isWeaponBtnsLock = true;
				
			}
			
			// play sound if sound status is 1
			if(PlayerPrefs.GetInt("soundstatus")==1)
			{
				GetComponent<AudioSource>().PlayOneShot(btnClickSound , 2f);
			}
			
			// based on the loop , activate the widget for item list
			// else deactivate other widget from item list
			for(int loop = 0;loop<shopItems.Length;loop++)
			{
				if(loop == 2)
				{
					// The M4 preview is at shopItems position 2.
					shopItems[loop].SetActive(true);
				}
				else
				{
					shopItems[loop].SetActive(false);
				}
			}
			
			// edit the text related to accuract of gun to 70
			// set the text of magzine gun text to 10 bullets per magazine 
			// set the text of reload gun text reload text to 10 seconds
			accuracyGunsText.text = "70%";
			magzineGunsText.text = "10";
			relaodGunsText.text = "10";
			
		}
	}
	
	
	// Purchase PopUp CrossBtn for store panel
	// deactivate the purchase pop up
	// setText empty for english and chinese , for this widget
	// is weapon lock to false
	public void onPurchasePopUpCrossBtnClick()
	{
		// Both pop-up copies are closed and cleared, so the next weapon click starts with an empty
		// message.
		purchasePopUp.SetActive(false);
		purchasePopUpChinese.SetActive(false);
		purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
		purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = string.Empty;
		
		// The only place in this file that releases the weapon button lock.
		isWeaponBtnsLock = false;
	}
	
	// Purchase PopUp Buy Button for store panel
	// Check the weapon index
	// if weapon index == 1
	
	// check for AK47 player pref key
	// if not available
		// check if total coins are 4000 or more
		// if yes
			// check for chinese or english
			// show success message in chinese or english
			// set text color to green
			// disable lock image for chinese or english
			// set ak47 player preference, so it wont be unlocked again
			// activate select btn
			// set the selected weapon to 2 , AK47
			// update total coins
		// else check for chinese or eglish
		// activate not enough coins widget chinese or english
		// set the color to red , error message
	// else check for chinese or english
	// activate already equipped widget for chinese or english
	// set the color to white
	
	
	//if weapon index == 2
	// check for M4 player pref key
	// if not available
		// check if total coins are 5000 or more
		// if yes
			// check for chinese or english
			// show success message in chinese or english
			// set text color to green
			// disable lock image for chinese or english
			// set M4 player preference, so it wont be unlocked again
			// activate select btn
			// set the selected weapon to 3 , M4
			// update total coins
		// else check for chinese or eglish
		// activate not enough coins widget chinese or english
		// set the color to red , error message
	// else check for chinese or english
	// activate already equipped widget for chinese or english
	// set the color to white
	
	// if weapon index ==3
	// check for syniper player pref key
	// if not available
		// check if total coins are 7000 or more
		// if yes
			// check for chinese or english
			// show success message in chinese or english
			// set text color to green
			// disable lock image for chinese or english
			// set syniper player preference, so it wont be unlocked again
			// activate select btn
			// set the selected weapon to 6 , sniper
			// update total coins
		// else check for chinese or eglish
		// activate not enough coins widget chinese or english
		// set the color to red , error message
	// else check for chinese or english
	// activate already equipped widget for chinese or english
	// set the color to white
	
	// if weapon index == 4
	// check for hasmp5 player pref key
	// if not available
		// check if total coins are 6000 or more
		// if yes
			// check for chinese or english
			// show success message in chinese or english
			// set text color to green
			// disable lock image for chinese or english
			// set mp5 player preference, so it wont be unlocked again
			// activate select btn
			// set the selected weapon to 4 , mp5
			// update total coins
		// else check for chinese or eglish
		// activate not enough coins widget chinese or english
		// set the color to red , error message
	// else check for chinese or english
	// activate already equipped widget for chinese or english
	// set the color to white
	
	// if weapon index == 5
	// check hasShotgun player pref key
	// if not available
		// check if total coins are 10000 or more
		// if yes
			// check for chinese or english
			// show success message in chinese or english
			// set text color to green
			// disable lock image for chinese or english
			// set shotgun player preference, so it wont be unlocked again
			// activate select btn
			// set the selected weapon to 5 , shotgun
			// update total coins
		// else check for chinese or eglish
		// activate not enough coins widget chinese or english
		// set the color to red , error message
	// else check for chinese or english
	// activate already equipped widget for chinese or english
	// set the color to white
	public void onPurchasePopUpBuyBtnClick()
	{
		// Dispatches on weaponIndex, which is set by the last weapon button clicked: 1 = AK47, 2 =
		// M4, 3 = sniper, 4 = MP5, 5 = shotgun. Other values do nothing.
		if(weaponIndex == 1)
		{
			// Ownership is tested with HasKey here, while the weapon buttons test GetInt == 1.
			// Since only 1 is ever written, both agree.
			if(!PlayerPrefs.HasKey("AK47unlocked"))
			{
				// The comparison is inclusive, so exactly 4000 coins is enough. For example, 4000
				// - 4000 leaves 0.
				if(PlayerPrefs.GetInt("totalCoins")>=4000)
				{
					if(Application.systemLanguage == SystemLanguage.Chinese){
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					}else{
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					}
					
					if(Application.systemLanguage == SystemLanguage.Chinese){
						weaponBtnsChinese[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
					}else{
						weaponBtns[0].transform.FindChild("AK47Lock").gameObject.SetActive(false);
					}
					
					// The unlock is written before the coins are deducted. The flag and the
					// balance are saved as two separate writes.
					PlayerPrefs.SetInt("AK47unlocked",1);
					
					selectBtn.SetActive(true);
					selectedWeapon = 2;
					
					// Re-reads the balance rather than caching it, so it uses the value current at
					// this moment.
					PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")-4000);
				}
				else
				{
					if(Application.systemLanguage == SystemLanguage.Chinese){
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
					}else{
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
					}
				}
			}
			else
			{
				if(Application.systemLanguage == SystemLanguage.Chinese){
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				
				}else{
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				}
			}
		}
		else if(weaponIndex == 2)
		{
			if(!PlayerPrefs.HasKey("M4unlocked"))
			{
				// An inclusive 5000 threshold. For example, 5200 coins leaves 200 after purchase.
				if(PlayerPrefs.GetInt("totalCoins")>=5000)
				{
					if(Application.systemLanguage == SystemLanguage.Chinese){
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					}else{
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					}
					
					if(Application.systemLanguage == SystemLanguage.Chinese){
						weaponBtnsChinese[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
					}else{
						weaponBtns[1].transform.FindChild("M4Lock").gameObject.SetActive(false);
					}
					
					// The M4 flag is written before the deduction, as for the AK47.
					PlayerPrefs.SetInt("M4unlocked",1);
					
					selectBtn.SetActive(true);
					selectedWeapon = 3;
					
					// Deducts the same 5000 that the pop-up shows.
					PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")-5000);
				}
				else
				{
					if(Application.systemLanguage == SystemLanguage.Chinese){
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
					}else{
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
					}
				}
			}
			else
			{
				if(Application.systemLanguage == SystemLanguage.Chinese){
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				
				}else{
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				}
			}
			
		}
		else if(weaponIndex == 3)
		{
			if(!PlayerPrefs.HasKey("SnipperGununlocked"))
			{
				// An inclusive 7000 threshold.
				if(PlayerPrefs.GetInt("totalCoins")>=7000)
				{
					if(Application.systemLanguage == SystemLanguage.Chinese){
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					}else{
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					}
					
					
					if(Application.systemLanguage == SystemLanguage.Chinese){
						weaponBtnsChinese[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
					}else{
						weaponBtns[4].transform.FindChild("SnipperGunLock").gameObject.SetActive(false);
					}
					
					// The sniper flag is written before the deduction.
					PlayerPrefs.SetInt("SnipperGununlocked",1);
					selectBtn.SetActive(true);
					selectedWeapon = 6;
					
					// Deducts the same 7000 that the pop-up shows.
					PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")-7000);
				}
				else
				{
					if(Application.systemLanguage == SystemLanguage.Chinese){
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
					
					}else{
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
					}
					
				}
			}
			else
			{
				if(Application.systemLanguage == SystemLanguage.Chinese){
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				
				}else{
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				}
			}
			
		}
		else if(weaponIndex == 4)
		{
			if(!PlayerPrefs.HasKey("MP5unlocked"))
			{
				// An inclusive 6000 threshold.
				if(PlayerPrefs.GetInt("totalCoins")>=6000)
				{
					
					if(Application.systemLanguage == SystemLanguage.Chinese){
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					}else{
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					}
					
					if(Application.systemLanguage == SystemLanguage.Chinese){
						weaponBtnsChinese[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
					}else{
						weaponBtns[2].transform.FindChild("MP5Lock").gameObject.SetActive(false);
					}
					
					// The MP5 flag is written before the deduction.
					PlayerPrefs.SetInt("MP5unlocked",1);
					
					selectBtn.SetActive(true);
					selectedWeapon = 4;
					
					// Deducts the same 6000 that the pop-up shows.
					PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")-6000);
				}
				else
				{
					if(Application.systemLanguage == SystemLanguage.Chinese){
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
					}else{
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
					}
				}
			}
			else
			{
				if(Application.systemLanguage == SystemLanguage.Chinese){
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				
				}else{
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				}
			}
		}
		else if(weaponIndex == 5)
		{
			if(!PlayerPrefs.HasKey("ShotGununlocked"))
			{
				// An inclusive 10000 threshold.
				if(PlayerPrefs.GetInt("totalCoins")>=10000)
				{
					
					if(Application.systemLanguage == SystemLanguage.Chinese){
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "成功";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					}else{
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "SUCCESSFULL";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.green;
					}
					
					if(Application.systemLanguage == SystemLanguage.Chinese){
						weaponBtnsChinese[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
					}else{
						weaponBtns[3].transform.FindChild("ShotGunLock").gameObject.SetActive(false);
					}
					
					// The shotgun flag is written before the deduction.
					PlayerPrefs.SetInt("ShotGununlocked",1);
					
					selectBtn.SetActive(true);
					selectedWeapon = 5;
					
					// Deducts the same 10000 that the pop-up shows.
					PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")-10000);
				}
				else
				{
					if(Application.systemLanguage == SystemLanguage.Chinese){
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "不足够的硬币";
						purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
					}else{
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "NOT ENOUGH COINS";
						purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.red;
					}
				}
			}
			else
			{
				if(Application.systemLanguage == SystemLanguage.Chinese){
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "已经装备";
					purchasePopUpChinese.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				
				}else{
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().text = "ALREADY EQUIPPED";
					purchasePopUp.transform.FindChild("PurchasingTextMessage").GetComponent<Text>().color = Color.white;
				}
			}
		}
	}
	
	// Purchase CashBtn For Main Panel
	// buy cash button for different items
	// uses inapp billing
	public void onCashBtnClick()
	{
		// Coin purchases are handled by the inApp singleton. The coin label picks up any change on
		// the next Update.
		inApp.instance.BuyCash ();
	}
}
