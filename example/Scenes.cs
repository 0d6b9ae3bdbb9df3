// The scenes, built in code in place of the engine's scene files: build index 1 is the menu,
// 2 to 7 are levels 1 to 6. Art and sound are blank placeholders that only carry a name.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// Called through Engine.SceneBuilder with a build index: 1 builds the menu and any other index
	/// builds level index - 1, so 2 gives level 1 and 7 gives level 6. An index of 0 would give
	/// level -1, which KillTarget treats as level 1.
	/// </summary>
	public static void Build(int index)
	{
		if (index == 1)
			BuildMenu();
		else
			BuildLevel(index - 1);
	}

	/// <summary>
	/// Read anew on each use, so the language set before a scene is built decides which coins bar,
	/// gun stats and banners that scene uses.
	/// </summary>
	static bool Chinese { get { return Application.systemLanguage == SystemLanguage.Chinese; } }

	/// <summary>
	/// A false active clears only the object's own flag; a child placed under an inactive parent
	/// counts as inactive in hierarchy whatever its own flag, and Step and Click skip it.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Returns the object, not the Text; callers that need the Text take it with GetComponent.
	/// </summary>
	static GameObject Label(string name, GameObject parent = null, string text = "", bool active = true)
	{
		GameObject go = Obj(name, parent, active);
		go.AddComponent<Text>().text = text;
		return go;
	}

	static GameObject Animated(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = Obj(name, parent, active);
		go.AddComponent<Animator>();
		return go;
	}

	/// <summary>
	/// Unlike Obj, these start inactive by default. Names count from 0: Objs("MissionWindow", 8)
	/// makes MissionWindow0 to MissionWindow7.
	/// </summary>
	static GameObject[] Objs(string prefix, int count, GameObject parent = null, bool active = false)
	{
		GameObject[] objs = new GameObject[count];
		for (int i = 0; i < count; i++)
			objs[i] = Obj(prefix + i, parent, active);
		return objs;
	}

	static Sprite[] Sprites(string prefix, int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
			sprites[i] = new Sprite(prefix + i);
		return sprites;
	}

	/// <summary>
	/// The two lists differ: the buttons leave out M1911, so button i names the same weapon as shop
	/// item i + 1; button 0 and item 1 are both AK47.
	/// </summary>
	static readonly string[] WeaponButtonNames = { "AK47", "M4", "MP5", "ShotGun", "SnipperGun" };
	static readonly string[] ShopItemNames = { "M1911", "AK47", "M4", "MP5", "ShotGun", "SnipperGun" };

	// The store's weapon buttons in the order the scripts index them, each with its lock icon.
	static GameObject[] WeaponButtons(GameObject parent, string suffix)
	{
		GameObject[] buttons = new GameObject[WeaponButtonNames.Length];
		for (int i = 0; i < buttons.Length; i++)
		{
			// Only the button carries the suffix; its lock child has the same name in both stores,
			// such as AK47Lock.
			buttons[i] = Obj(WeaponButtonNames[i] + "Btn" + suffix, parent);
			Obj(WeaponButtonNames[i] + "Lock", buttons[i]);
		}
		return buttons;
	}

	static GameObject[] ShopItems(GameObject parent)
	{
		GameObject[] items = new GameObject[ShopItemNames.Length];
		for (int i = 0; i < items.Length; i++)
			items[i] = Obj("Preview" + ShopItemNames[i], parent, false);
		return items;
	}

	static GameObject PurchasePopUp(string name)
	{
		// The pop-up starts hidden while its two labels stay active, so activating it shows them;
		// both pop-ups use the same label names.
		GameObject popUp = Obj(name, null, false);
		Label("PurchasingTextMessage", popUp);
		Label("CoinsText", popUp);
		return popUp;
	}

	static void BuildMenu()
	{
		GameObject menu = Obj("MenuController");
		AudioSource music = menu.AddComponent<AudioSource>();
		music.clip = new AudioClip("menuMusic");
		MenuController mc = menu.AddComponent<MenuController>();
		mc.btnClickSound = new AudioClip("btnClick");

		// Both language copies of the seven main buttons start active; only the coins bar below
		// depends on the language.
		string[] mainButtons = { "PlayBtn", "SettingsBtn", "MoreBtn", "ShareBtn", "RemoveADSBtn", "FbBtn", "CashBtn" };
		mc.MainPanel = new GameObject[mainButtons.Length];
		mc.MainPanelChinese = new GameObject[mainButtons.Length];
		for (int i = 0; i < mainButtons.Length; i++)
		{
			mc.MainPanel[i] = Obj(mainButtons[i]);
			mc.MainPanelChinese[i] = Obj(mainButtons[i] + "Chinese");
		}
		mc.coinsBarText = Label("CoinsBar", null, "", !Chinese);
		mc.coinsBarTextChinese = Label("CoinsBarChinese", null, "", Chinese);

		mc.SettingsPanel = Obj("SettingsPanel", null, false);
		mc.soundONbtn = Obj("SoundONBtn", mc.SettingsPanel);
		mc.soundOFFbtn = Obj("SoundOFFBtn", mc.SettingsPanel);
		mc.musicONbtn = Obj("MusicONBtn", mc.SettingsPanel);
		mc.musicOFFbtn = Obj("MusicOFFBtn", mc.SettingsPanel);
		mc.SettingsPanelChinese = Obj("SettingsPanelChinese", null, false);
		mc.soundONbtnChinese = Obj("SoundONBtnChinese", mc.SettingsPanelChinese);
		mc.soundOFFbtnChinese = Obj("SoundOFFBtnChinese", mc.SettingsPanelChinese);
		mc.musicONbtnChinese = Obj("MusicONBtnChinese", mc.SettingsPanelChinese);
		mc.musicOFFbtnChinese = Obj("MusicOFFBtnChinese", mc.SettingsPanelChinese);

		mc.QuitPanel = Obj("QuitPanel", null, false);
		mc.QuitPanelChinese = Obj("QuitPanelChinese", null, false);
		mc.selectControlScreen = Obj("SelectControlScreen", null, false);

		mc.MissionPanel = Obj("MissionPanel", null, false);
		mc.MissionPanelChinese = Obj("MissionPanelChinese", null, false);
		mc.missionBtns = new GameObject[8];
		mc.missionBtnsChinese = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			mc.missionBtns[i] = Obj("MissionBtn" + (i + 1), mc.MissionPanel);
			mc.missionBtns[i].AddComponent<Image>().sprite = new Sprite("missionLocked");
			mc.missionBtnsChinese[i] = Obj("MissionBtn" + (i + 1) + "Chinese", mc.MissionPanelChinese);
			mc.missionBtnsChinese[i].AddComponent<Image>().sprite = new Sprite("missionLocked");
			// Lock objects go only on mission buttons 2 to 6; buttons 1, 7 and 8 have none.
			if (i >= 1 && i <= 5)
			{
				Obj("LockBtnM" + (i + 1), mc.missionBtns[i]);
				Obj("LockBtnM" + (i + 1), mc.missionBtnsChinese[i]);
			}
		}
		// Only the first English mission button gets an Animator.
		mc.missionBtns[0].AddComponent<Animator>();
		// Five unlocked sprites, missionUnlocked0 to missionUnlocked4, for eight buttons.
		mc.missionBtnsUnlockedSprites = Sprites("missionUnlocked", 5);
		// Nine per language, the same count as the level's weapon slots.
		mc.recommendedWeapon = Objs("RecommendedWeapon", 9, mc.MissionPanel);
		mc.recommendedWeaponChinese = Objs("RecommendedWeaponChinese", 9, mc.MissionPanelChinese);
		mc.missionWindows = Objs("MissionWindow", 8);
		mc.missionObjectives = Objs("MissionObjectives", 8);
		mc.missionObjectivesChinese = Objs("MissionObjectivesChinese", 8);
		mc.startMissionBtn = Obj("StartMissionBtn", null, false);

		mc.StorePanel = Obj("StorePanel", null, false);
		mc.StorePanelChinese = Obj("StorePanelChinese", null, false);
		mc.weaponBtns = WeaponButtons(mc.StorePanel, "");
		mc.weaponBtnsChinese = WeaponButtons(mc.StorePanelChinese, "Chinese");
		GameObject gunStats = Obj("GunStats", Chinese ? mc.StorePanelChinese : mc.StorePanel);
		mc.shopItems = ShopItems(gunStats);
		mc.accuracyGunsText = Label("AccuracyText", gunStats).GetComponent<Text>();
		mc.magzineGunsText = Label("MagazineText", gunStats).GetComponent<Text>();
		mc.relaodGunsText = Label("ReloadText", gunStats).GetComponent<Text>();
		mc.selectBtn = Obj("SelectBtn", null, false);
		mc.purchasePopUp = PurchasePopUp("PurchasePopUp");
		mc.purchasePopUpChinese = PurchasePopUp("PurchasePopUpChinese");

		// Only the English loading screen has a text label; both screens and their sliders start
		// inactive.
		mc.loadingscreen = Obj("LoadingScreen", null, false);
		mc.loadingText = Label("LoadingText", mc.loadingscreen, "", false).GetComponent<Text>();
		mc.loadingWindowSlider = Obj("LoadingSlider", mc.loadingscreen, false).AddComponent<Slider>();
		mc.loadingscreenChinese = Obj("LoadingScreenChinese", null, false);
		mc.loadingWindowSliderChinese = Obj("LoadingSliderChinese", mc.loadingscreenChinese, false).AddComponent<Slider>();
		mc.sorryscreen = Obj("SorryScreen", null, false);
		mc.sorryscreenChinese = Obj("SorryScreenChinese", null, false);
	}
}
