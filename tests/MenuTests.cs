/*
 * Drives the menu scene through the example host and checks the screens, printed fields, error
 * stream and saved prefs. Most prefs here leave out the first-launch key, so seeding runs, and
 * that is how sound and music come to be stored as 1. Tests that need the store start the host
 * with --no-gyro and go through OpenStore, because without a gyroscope the start button leads to a
 * sorry screen and then the store instead of a level. Some tests run the host twice on one prefs
 * file, so the second run reads what the first saved.
 */
using System.IO;
using Xunit;

// The menu scene's jobs, M1 to M11, driven through the example host.
public class MenuTests
{
	/// <summary>
	/// Without the first-launch key, seeding stores sound and music as 1, music plays and
	/// selectedWeapon reads 1. Only mission 3 is unlocked, so MissionBtn3 shows its unlocked image
	/// while mission 2 keeps its lock.
	/// </summary>
	[Fact]
	public void M1_StartRestoresUnlocksCoinsAndSettings()
	{
		string prefs = Host.Prefs("Mission3ActivationStatus=1", "totalCoins=1234");
		Host h = Host.Play("show\nclick onPlayBtnClick\nshow\nclick onSettingsCrossBtnClick\nclick onSettingsBtnClick\nshow\nshow MenuController\n", "--prefs", prefs);
		string[] s = h.Screens;
		Assert.Contains("PlayBtn\n", s[0]);
		Assert.Contains("CoinsBar \"1234\"", s[0]);
		Assert.Contains("MissionBtn3 [missionUnlocked1]", s[1]);
		Assert.DoesNotContain("LockBtnM3", s[1]);
		Assert.Contains("LockBtnM2", s[1]);
		Assert.Contains("SoundONBtn", s[2]);
		Assert.Contains("MusicONBtn", s[2]);
		Assert.Equal("True", h.Field("AudioSource.isPlaying"));
		Assert.Equal("1", h.Field("MenuController.selectedWeapon"));
		var saved = Host.ReadPrefs(prefs);
		Assert.Equal(1, saved["soundstatus"]);
		Assert.Equal(1, saved["musicstatus"]);
		h.NoExceptions();
	}

	/// <summary>
	/// With the first-launch key present, the stored off values for sound and music are kept rather
	/// than reseeded. So music is silent and the Off buttons show. With no coins key the bar reads
	/// 0, and each element appears as its Chinese variant.
	/// </summary>
	[Fact]
	public void M1_SavedSettingsAreNotReseededAndChineseShowsItsOwnButtons()
	{
		string prefs = Host.Prefs("frsttymgameisntallation=1", "soundstatus=0", "musicstatus=0", "Mission2ActivationStatus=1");
		Host h = Host.Play("show\nclick onSettingsBtnClick\nclick onPlayBtnClick\nshow\nshow MenuController\n", "--lang", "Chinese", "--prefs", prefs);
		string[] s = h.Screens;
		Assert.Contains("PlayBtnChinese", s[0]);
		Assert.Contains("CoinsBarChinese \"0\"", s[0]);
		Assert.DoesNotContain("PlayBtn\n", s[0]);
		Assert.Contains("SoundOFFBtnChinese", s[1]);
		Assert.Contains("MusicOFFBtnChinese", s[1]);
		Assert.Contains("MissionBtn2Chinese [missionUnlocked0]", s[1]);
		Assert.Equal("False", h.Field("AudioSource.isPlaying"));
		h.NoExceptions();
	}

	/// <summary>
	/// Each of the three screens follows one way of opening or closing the settings panel. Escape
	/// here only closes the panel and does not open the quit prompt.
	/// </summary>
	[Fact]
	public void M2_SettingsOpenAndCloseByCrossOrEscape()
	{
		Host h = Host.Play("click onSettingsBtnClick\nshow\nclick onSettingsCrossBtnClick\nshow\nclick onSettingsBtnClick\nkey Escape\nshow\n");
		string[] s = h.Screens;
		Assert.Contains("SettingsPanel", s[0]);
		Assert.DoesNotContain("PlayBtn", s[0]);
		Assert.DoesNotContain("SettingsPanel", s[1]);
		Assert.Contains("PlayBtn", s[1]);
		Assert.DoesNotContain("SettingsPanel", s[2]);
		Assert.DoesNotContain("QuitPanel", s[2]);
		Assert.Contains("PlayBtn", s[2]);
		h.NoExceptions();
	}

	/// <summary>
	/// The first run turns sound off and stores 0. Only one click sound is counted across its four
	/// clicks, because clicks after the toggle are silent. The second run reuses the same file,
	/// starts with the Off button, turns sound back on, stores 1 and again counts one click sound.
	/// </summary>
	[Fact]
	public void M3_SoundToggleIsStoredAndSilencesClicks()
	{
		string prefs = Host.Prefs();
		Host h = Host.Play("click onSettingsBtnClick\nclick onSoundONBtnClick\nshow\nclick onSettingsCrossBtnClick\nclick onPlayBtnClick\nshow MenuController\n", "--prefs", prefs);
		Assert.Contains("SoundOFFBtn", h.Screens[0]);
		Assert.DoesNotContain("SoundONBtn", h.Screens[0]);
		Assert.Equal("1", h.Field("AudioSource.oneShotsPlayed"));
		Assert.Equal(0, Host.ReadPrefs(prefs)["soundstatus"]);

		h = Host.Play("click onSettingsBtnClick\nshow\nclick onSoundOFFBtnClick\nshow\nshow MenuController\n", "--prefs", prefs);
		Assert.Contains("SoundOFFBtn", h.Screens[0]);
		Assert.Contains("SoundONBtn", h.Screens[1]);
		Assert.Equal("1", h.Field("AudioSource.oneShotsPlayed"));
		Assert.Equal(1, Host.ReadPrefs(prefs)["soundstatus"]);
		h.NoExceptions();
	}

	/// <summary>
	/// The first run turns music off and stores 0. The second run reads that value: music is not
	/// playing at start and the Off button shows. Turning it on makes the second isPlaying print
	/// True and stores 1.
	/// </summary>
	[Fact]
	public void M4_MusicToggleStopsAndPlaysAndIsKept()
	{
		string prefs = Host.Prefs();
		Host h = Host.Play("click onSettingsBtnClick\nclick onMusicONBtnClick\nshow\nshow MenuController\n", "--prefs", prefs);
		Assert.Contains("MusicOFFBtn", h.Screens[0]);
		Assert.Equal("False", h.Field("AudioSource.isPlaying"));
		Assert.Equal(0, Host.ReadPrefs(prefs)["musicstatus"]);

		h = Host.Play("show MenuController\nclick onSettingsBtnClick\nshow\nclick onMusicOFFBtnClick\nshow MenuController\n", "--prefs", prefs);
		Assert.Equal("False", h.Field("AudioSource.isPlaying"));
		Assert.Contains("MusicOFFBtn", h.Screens[0]);
		Assert.Equal("True", h.Field("AudioSource.isPlaying", 1));
		Assert.Equal(1, Host.ReadPrefs(prefs)["musicstatus"]);
		h.NoExceptions();
	}

	[Fact]
	public void M5_MissionPanelOpensAndClosesByBackOrEscape()
	{
		// s[0] has the mission panel open. s[1] is after the back button and s[2] after Escape;
		// both return to the main buttons without the quit prompt.
		Host h = Host.Play("click onPlayBtnClick\nshow\nclick BackBtnFromMissionPanel\nshow\nclick onPlayBtnClick\nkey Escape\nshow\n");
		string[] s = h.Screens;
		Assert.Contains("MissionPanel", s[0]);
		Assert.DoesNotContain("PlayBtn", s[0]);
		Assert.DoesNotContain("MissionPanel", s[1]);
		Assert.Contains("PlayBtn", s[1]);
		Assert.DoesNotContain("MissionPanel", s[2]);
		Assert.DoesNotContain("QuitPanel", s[2]);
		Assert.Contains("PlayBtn", s[2]);
		h.NoExceptions();
	}

	/// <summary>
	/// With fresh prefs mission 1 is open, so its window, objectives, recommended weapon and start
	/// button show. Mission 2 is locked: its window replaces the first without a start button, yet
	/// CurrentLevel still becomes 2.
	/// </summary>
	[Fact]
	public void M6_MissionChoiceShowsItsWindowAndStartOnlyWhenUnlocked()
	{
		Host h = Host.Play("click onPlayBtnClick\nclick OnMission1BtnClick\nshow\nclick OnMission2BtnClick\nshow\nshow MenuController\n");
		string[] s = h.Screens;
		Assert.Contains("MissionWindow0", s[0]);
		Assert.Contains("MissionObjectives0", s[0]);
		Assert.Contains("RecommendedWeapon1", s[0]);
		Assert.Contains("StartMissionBtn", s[0]);
		Assert.Contains("MissionWindow1", s[1]);
		Assert.DoesNotContain("MissionWindow0", s[1]);
		Assert.Contains("RecommendedWeapon2", s[1]);
		Assert.DoesNotContain("StartMissionBtn", s[1]);
		Assert.Equal("2", h.Field("MenuController.CurrentLevel"));
		h.NoExceptions();
	}

	/// <summary>
	/// Each mission reads its own unlock key. With only mission 3 unlocked, none of these missions
	/// shows a start button; with just its own key set to 1, it does. Missions 7 and 8 use keys
	/// named differently from the rest.
	/// </summary>
	[Theory]
	[InlineData("OnMission2BtnClick", "Mission2ActivationStatus")]
	[InlineData("OnMission4BtnClick", "Mission4ActivationStatus")]
	[InlineData("OnMission6BtnClick", "Mission6ActivationStatus")]
	[InlineData("OnMission7BtnClick", "mission7status")]
	[InlineData("OnMission8BtnClick", "mission8status")]
	public void M6_EachMissionsOwnKeyDecidesItsStartButton(string handler, string key)
	{
		Host locked = Host.Play("click onPlayBtnClick\nclick " + handler + "\nshow\n", "--prefs", Host.Prefs("Mission3ActivationStatus=1"));
		Assert.DoesNotContain("StartMissionBtn", locked.Out);
		Host unlocked = Host.Play("click onPlayBtnClick\nclick " + handler + "\nshow\n", "--prefs", Host.Prefs(key + "=1"));
		Assert.Contains("StartMissionBtn", unlocked.Out);
	}

	/// <summary>
	/// Loading advances step by step: "Loading." at once, "Loading.." with the slider at 0.25 after
	/// 0.02 s, and by 0.08 s scene 4, level 3, is on screen. The error stream logs the async load
	/// of scene 4.
	/// </summary>
	[Fact]
	public void M7_StartMissionShowsLoadingAndLoadsTheLevel()
	{
		Host h = Host.Play("click onPlayBtnClick\nclick OnMission3BtnClick\nclick SelectMissionBtn\nshow\nwait 0.02\nshow\nwait 0.06\nshow\n", "--prefs", Host.Prefs("Mission3ActivationStatus=1"));
		string[] s = h.Screens;
		Assert.Contains("LoadingScreen", s[0]);
		Assert.Contains("LoadingText \"Loading.\"", s[0]);
		Assert.Contains("LoadingText \"Loading..\"", s[1]);
		Assert.Contains("LoadingSlider = 0.25", s[1]);
		Assert.StartsWith("4,", s[2]);
		Assert.Contains("LevelText \"3\"", s[2]);
		Assert.Contains("LoadLevelAsync 4", h.Err);
		h.NoExceptions();
	}

	/// <summary>
	/// The sorry screen replaces the mission panel and is still up at 3.9 s with no store. By 4.1 s
	/// the store has replaced it, and no level load is logged.
	/// </summary>
	[Fact]
	public void M7_WithoutGyroscopeSorryThenStore()
	{
		Host h = Host.Play("click onPlayBtnClick\nclick OnMission1BtnClick\nclick SelectMissionBtn\nshow\nwait 3.9\nshow\nwait 0.2\nshow\n", "--no-gyro");
		string[] s = h.Screens;
		Assert.Contains("SorryScreen", s[0]);
		Assert.DoesNotContain("MissionPanel", s[0]);
		Assert.DoesNotContain("StorePanel", s[1]);
		Assert.DoesNotContain("SorryScreen", s[2]);
		Assert.Contains("StorePanel", s[2]);
		Assert.DoesNotContain("LoadLevelAsync", h.Err);
		h.NoExceptions();
	}

	/// <summary>
	/// The 4.1 s wait outlasts the sorry screen, so with --no-gyro the script ends on the store.
	/// </summary>
	const string OpenStore = "click onPlayBtnClick\nclick OnMission1BtnClick\nclick SelectMissionBtn\nwait 4.1\n";

	/// <summary>
	/// 4500 coins buy the 4000-coin AK47, leaving 500. The popup first shows the price, preview,
	/// accuracy and lock. After the purchase the lock is gone and a select button appears. A second
	/// buy press sets the message to ALREADY EQUIPPED, and clicking the owned AK47 again selects
	/// weapon 2 without a popup.
	/// </summary>
	[Fact]
	public void M8_StoreBuysWithCoinsAndSelectsOwnedWeapons()
	{
		string prefs = Host.Prefs("totalCoins=4500");
		Host h = Host.Play(OpenStore + "click onAK47btnClick\nshow\nclick onPurchasePopUpBuyBtnClick\nwait 0.02\nshow\nclick onPurchasePopUpBuyBtnClick\nshow PurchasingTextMessage\nclick onPurchasePopUpCrossBtnClick\nclick onAK47btnClick\nshow\nshow MenuController\n", "--no-gyro", "--prefs", prefs);
		string[] s = h.Screens;
		Assert.Contains("PurchasePopUp", s[0]);
		Assert.Contains("CoinsText \"4000\"", s[0]);
		Assert.Contains("PreviewAK47", s[0]);
		Assert.Contains("AccuracyText \"60%\"", s[0]);
		Assert.Contains("AK47Lock", s[0]);
		Assert.Contains("PurchasingTextMessage \"SUCCESSFULL\"", s[1]);
		Assert.DoesNotContain("AK47Lock", s[1]);
		Assert.Contains("SelectBtn", s[1]);
		Assert.Equal("\"ALREADY EQUIPPED\"", h.Field("Text.text"));
		Assert.DoesNotContain("PurchasePopUp", s[2]);
		Assert.Equal("2", h.Field("MenuController.selectedWeapon"));
		Assert.Equal(500, Host.ReadPrefs(prefs)["totalCoins"]);
		h.NoExceptions();
	}

	/// <summary>
	/// Each row gives a weapon's price and one coin less than that. With one coin short the
	/// purchase fails and no unlock key is written. With the exact price it succeeds and leaves 0
	/// coins, so the charge equals the price shown.
	/// </summary>
	[Theory]
	[InlineData("onM4btnClick", "5000", "M4unlocked", 4999)]
	[InlineData("onMP5btnClick", "6000", "MP5unlocked", 5999)]
	[InlineData("onShotGunbtnClick", "10000", "ShotGununlocked", 9999)]
	[InlineData("onSinpperGunbtnClick", "7000", "SnipperGununlocked", 6999)]
	public void M8_PriceShownIsThePriceCharged(string button, string price, string key, int tooFew)
	{
		string poor = Host.Prefs("totalCoins=" + tooFew);
		Host h = Host.Play(OpenStore + "click " + button + "\nclick onPurchasePopUpBuyBtnClick\nshow\n", "--no-gyro", "--prefs", poor);
		Assert.Contains("CoinsText \"" + price + "\"", h.Out);
		Assert.Contains("PurchasingTextMessage \"NOT ENOUGH COINS\"", h.Out);
		Assert.False(Host.ReadPrefs(poor).ContainsKey(key));

		string exact = Host.Prefs("totalCoins=" + price);
		Host.Play(OpenStore + "click " + button + "\nclick onPurchasePopUpBuyBtnClick\n", "--no-gyro", "--prefs", exact);
		Assert.Equal(0, Host.ReadPrefs(exact)["totalCoins"]);
		Assert.Equal(1, Host.ReadPrefs(exact)[key]);
	}

	/// <summary>
	/// An M4 click while the AK47 popup is open does nothing, so the price stays at 4000. Escape
	/// closes only the popup, and the M4 then opens its own popup at 5000. After the cross, Escape
	/// leaves the store for the mission panel instead of opening the quit prompt.
	/// </summary>
	[Theory]
	[InlineData("English")]
	[InlineData("Chinese")]
	public void M8_WeaponButtonsWaitWhileThePopUpIsOpenAndEscapeBacksOutOneLayer(string lang)
	{
		Host h = Host.Play(OpenStore + "click onAK47btnClick\nclick onM4btnClick\nshow\nkey Escape\nshow\nclick onM4btnClick\nshow\nclick onPurchasePopUpCrossBtnClick\nkey Escape\nshow\n", "--no-gyro", "--lang", lang);
		string[] s = h.Screens;
		Assert.Contains("CoinsText \"4000\"", s[0]);
		Assert.Contains("PreviewAK47", s[0]);
		Assert.DoesNotContain("PurchasePopUp", s[1]);
		Assert.Contains("StorePanel", s[1]);
		Assert.Contains("CoinsText \"5000\"", s[2]);
		Assert.DoesNotContain("StorePanel", s[3]);
		Assert.Contains("MissionPanel", s[3]);
		Assert.DoesNotContain("QuitPanel", s[3]);
		h.NoExceptions();
	}

	[Fact]
	public void M8_BackFromStoreReturnsToMissions()
	{
		// The back button leaves the store for the mission panel.
		Host h = Host.Play(OpenStore + "click onBackFrmStorePanelClick\nshow\n", "--no-gyro");
		Assert.DoesNotContain("StorePanel", h.Out);
		Assert.Contains("MissionPanel", h.Out);
	}

	[Fact]
	public void M8_ChinesePurchaseMessages()
	{
		// With 100 coins the AK47 purchase fails, and the Chinese store shows its own
		// not-enough-coins message.
		string prefs = Host.Prefs("totalCoins=100");
		Host h = Host.Play(OpenStore + "click onAK47btnClick\nclick onPurchasePopUpBuyBtnClick\nshow\n", "--no-gyro", "--lang", "Chinese", "--prefs", prefs);
		Assert.Contains("StorePanelChinese", h.Out);
		Assert.Contains("PurchasingTextMessage \"不足够的硬币\"", h.Out);
		h.NoExceptions();
	}

	/// <summary>
	/// On the bare menu, Escape opens the quit prompt, stops time and pauses audio. A second Escape
	/// closes it and restores time. The No button also closes it, after which music plays, as the
	/// second isPlaying print shows.
	/// </summary>
	[Theory]
	[InlineData("English", "QuitPanel\n", "PlayBtn\n")]
	[InlineData("Chinese", "QuitPanelChinese", "PlayBtnChinese")]
	public void M9_EscapeOpensTheQuitPromptAndEscapeClosesIt(string lang, string prompt, string mainButton)
	{
		Host h = Host.Play("key Escape\nshow\nshow MenuController\nkey Escape\nshow\nkey Escape\nclick onQuitNoBtnClick\nshow\nshow MenuController\n", "--lang", lang);
		string[] s = h.Screens;
		Assert.Contains(prompt, s[0]);
		Assert.DoesNotContain(mainButton, s[0]);
		Assert.Contains("timeScale 0", s[0]);
		Assert.Equal("True", h.Field("AudioSource.isPaused"));
		Assert.DoesNotContain("QuitPanel", s[1]);
		Assert.Contains(mainButton, s[1]);
		Assert.Contains("timeScale 1", s[1]);
		Assert.DoesNotContain("QuitPanel", s[2]);
		Assert.Equal("True", h.Field("AudioSource.isPlaying", 1));
		h.NoExceptions();
	}

	/// <summary>
	/// An Escape that closes settings, the mission panel or the store is used up by that panel, so
	/// the quit prompt never appears and time keeps running.
	/// </summary>
	[Theory]
	[InlineData("English")]
	[InlineData("Chinese")]
	public void M9_EscapeThatClosesAPanelDoesNotOpenTheQuitPrompt(string lang)
	{
		Host h = Host.Play("click onSettingsBtnClick\nkey Escape\nclick onPlayBtnClick\nkey Escape\nshow\n" + OpenStore + "key Escape\nshow\n", "--no-gyro", "--lang", lang);
		Assert.DoesNotContain("QuitPanel", h.Out);
		Assert.Contains("timeScale 1", h.Screens[0]);
		Assert.Contains("MissionPanel", h.Screens[1]);
		h.NoExceptions();
	}

	[Fact]
	public void M9_QuitYesQuits()
	{
		// Escape opens the quit prompt, and its Yes button makes the host log Quit.
		Host h = Host.Play("key Escape\nclick onQuitYesBtnClick\n");
		Assert.Contains("Quit", h.Err);
	}

	[Fact]
	public void M10_LinksOpenTheirPagesAndShareClicks()
	{
		// The more and page buttons log their pages to the error stream. All three clicks, share
		// included, play a click sound, counted as 3 one-shots.
		Host h = Host.Play("click onMoreBtnClick\nclick onFbBtnClick\nclick onShareBtnClick\nshow MenuController\n");
		Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=0000000000000000000", h.Err);
		Assert.Contains("OpenURL https://www.facebook.com/examplegamestudio", h.Err);
		Assert.Equal("3", h.Field("AudioSource.oneShotsPlayed"));
	}

	[Fact]
	public void M11_BillingAnswersUnpaid()
	{
		// Both billing buttons answer not paid. The coins stay at 300, both on the bar and in the
		// file, and no RemoveAds key is written.
		string prefs = Host.Prefs("totalCoins=300");
		Host h = Host.Play("click onRemoveADSBtnClick\nclick onCashBtnClick\nwait 0.02\nshow\n", "--prefs", prefs);
		Assert.Contains("RemoveAds not paid", h.Err);
		Assert.Contains("BuyCash not paid", h.Err);
		Assert.Contains("CoinsBar \"300\"", h.Out);
		Assert.False(Host.ReadPrefs(prefs).ContainsKey("RemoveAds"));
		Assert.Equal(300, Host.ReadPrefs(prefs)["totalCoins"]);
	}
}
