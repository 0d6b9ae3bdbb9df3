/*
 * Each test builds a command script (menu clicks through Host.Level, waits, look/click/key inputs
 * and show requests), runs it in a new example process, and then checks the printed screens, the
 * fields read by Host.Field, the filtered error stream and the prefs file left behind. Tests that
 * need an existing save put Host.Quiet in a temp prefs file, so first-launch seeding does not run.
 * Field and Screens indexes count every printing in the run in order, so the order of show
 * commands in a script decides which index an assertion reads.
 */
using System.Linq;
using Xunit;

// The level scenes' jobs, G1 to G11, driven through the example host from the menu.
public class LevelTests
{
	/// <summary>
	/// Built once and shared: menu, mission 1, start. The trailing 0.1 wait inside Host.Level lets
	/// the level scene load before the next command.
	/// </summary>
	static readonly string Level1 = Host.Level(1);
	// Waits for the first wave to reach its first points.
	const string WaveIn = "wait 6\n";

	/// <summary>
	/// The wave check brackets the three-second delay: at 2.7 s EnemiesWave1 is still inactive, and
	/// 0.4 s later (3.1 s) it is active. A screen begins with its scene number, so level 1 is scene
	/// 2.
	/// </summary>
	[Fact]
	public void G1_LevelStartsWithItsTargetMusicPistolAndFirstWaveAfterThreeSeconds()
	{
		Host h = Host.Play(Level1 + "show\nshow GamePlayManager\nwait 2.7\nshow EnemiesWave1\nwait 0.4\nshow EnemiesWave1\n");
		string s = h.Screens[0];
		Assert.StartsWith("2,", s);
		Assert.Contains("LevelText \"1\"", s);
		Assert.Contains("KillsText \"12 / 12\"", s);
		Assert.Contains("M1911", s);
		Assert.Equal("True", h.Field("AudioSource.isPlaying"));
		Assert.Contains("EnemiesWave1: active False", h.Out);
		Assert.Contains("EnemiesWave1: active True", h.Out);
		h.NoExceptions();
	}

	/// <summary>
	/// A null key writes a none=1 line, so only the pistol is owned. Each row pairs a weapon's menu
	/// button, clicked before the level is entered, with the currentWeapon slot the level must
	/// report.
	/// </summary>
	[Theory]
	[InlineData(null, "onM1911btnClick", "M1911", "2")]
	[InlineData("AK47unlocked", "onAK47btnClick", "AK47", "6")]
	[InlineData("M4unlocked", "onM4btnClick", "M4", "3")]
	[InlineData("MP5unlocked", "onMP5btnClick", "MP5", "5")]
	[InlineData("ShotGununlocked", "onShotGunbtnClick", "ShotGun", "4")]
	[InlineData("SnipperGununlocked", "onSinpperGunbtnClick", "SnipperGun", "8")]
	public void G1_SelectedWeaponIsEquippedInItsSlot(string key, string button, string weapon, string slot)
	{
		string prefs = Host.Prefs(Host.Quiet, (key ?? "none") + "=1");
		Host h = Host.Play("click " + button + "\n" + Level1 + "show\nshow Weapons\n", "--prefs", prefs);
		// The six-space indent and the newline match the weapon's name as a whole line of the
		// screen tree.
		Assert.Contains("      " + weapon + "\n", h.Screens[0]);
		Assert.Equal(slot, h.Field("PlayerWeapons.currentWeapon"));
	}

	/// <summary>
	/// Three pistol shots kill Enemy1, so kills go from 12 to 11 and bullets from 120 to 117. The
	/// 0.02 wait lets the HUD refresh before show. Over the next 18 seconds the health image falls
	/// from health9 to health1, and by then the buy-health button's Animator is enabled.
	/// </summary>
	[Fact]
	public void G2_HudShowsCoinsAmmoKillsAndHealth()
	{
		Host h = Host.Play(Level1 + WaveIn + "look Enemy1\nclick Fire\nclick Fire\nclick Fire\nwait 0.02\nshow\nshow BuyHealthBtn\nwait 18\nshow\nshow BuyHealthBtn\n", "--prefs", Host.Prefs(Host.Quiet, "totalCoins=750"));
		string first = h.Screens[0];
		Assert.Contains("CoinsText \"750\"", first);
		Assert.Contains("AmmoText \"117 / 0\"", first);
		Assert.Contains("KillsText \"11 / 12\"", first);
		Assert.Contains("Health [health9]", first);
		Assert.Equal("False", h.Field("Animator.enabled"));
		Assert.Contains("Health [health1]", h.Screens[1]);
		Assert.Equal("True", h.Field("Animator.enabled", 1));
		h.NoExceptions();
	}

	/// <summary>
	/// Enemy2 starts at 3 health: one shot leaves 2 and two more leave 0. The first M1911 print
	/// comes after three shots (120 - 3 = 117, one kill). The fourth shot, fired at a dead enemy,
	/// still spends a bullet (116), but the kill counter stays at 1.
	/// </summary>
	[Fact]
	public void G3_FireSpendsABulletAndKillsTheEnemyInTheCrosshair()
	{
		Host h = Host.Play(Level1 + WaveIn + "look Enemy2\nclick Fire\nshow Enemy2\nclick Fire\nclick Fire\nshow Enemy2\nshow M1911\nclick Fire\nshow M1911\n");
		Assert.Equal("2", h.Field("EnemiesDeath.enemyhealth"));
		Assert.Equal("0", h.Field("EnemiesDeath.enemyhealth", 1));
		Assert.Equal("117", h.Field("WeaponBehavior.bulletsLeft"));
		Assert.Equal("1", h.Field("WeaponBehavior.enemiesKillCounter"));
		Assert.Equal("116", h.Field("WeaponBehavior.bulletsLeft", 1));
		Assert.Equal("1", h.Field("WeaponBehavior.enemiesKillCounter", 1));
		h.NoExceptions();
	}

	/// <summary>
	/// Opening the shop locks controls, so the Fire click leaves the enemy at 3 health and the
	/// magazine at 120.
	/// </summary>
	[Fact]
	public void G3_NoShotWhileControlsAreLocked()
	{
		Host h = Host.Play(Level1 + WaveIn + "look Enemy1\nclick OnShopBtnClick\nclick Fire\nshow Enemy1\nshow M1911\n");
		Assert.Equal("3", h.Field("EnemiesDeath.enemyhealth"));
		Assert.Equal("120", h.Field("WeaponBehavior.bulletsLeft"));
	}

	/// <summary>
	/// Level 1 has 12 enemies at 3 shots each. After WELLDONE, show is polled 15 times, 0.02 s
	/// apart, to catch the complete panel with its banner. The last screen is scene 3 (level 2,
	/// target 15). The saved prefs hold 2000 coins, mission 2 and the AK47 unlocked, which is why
	/// slot 6 is in hand.
	/// </summary>
	[Fact]
	public void G4_KillingTheWaveCompletesTheMissionAndLoadsTheNext()
	{
		string prefs = Host.Prefs(Host.Quiet);
		Host h = Host.Play(Level1 + WaveIn + Host.KillWave(12, 3) + "wait 0.1\nshow\nwait 2.7\n" + Host.Repeat("wait 0.02\nshow\n", 15) + "show Weapons\n", "--prefs", prefs);
		string[] s = h.Screens;
		Assert.Contains("MessageText \"WELLDONE\"", s[0]);
		Assert.Contains(s, x => x.Contains("MissionCompletePanel\n") && x.Contains("FbBanner2"));
		Assert.StartsWith("3,", s.Last());
		Assert.Contains("LevelText \"2\"", s.Last());
		Assert.Contains("KillsText \"15 / 15\"", s.Last());
		Assert.Contains("CoinsText \"2000\"", s.Last());
		Assert.Equal("6", h.Field("PlayerWeapons.currentWeapon"));
		var saved = Host.ReadPrefs(prefs);
		Assert.Equal(1, saved["Mission2ActivationStatus"]);
		Assert.Equal(1, saved["AK47unlocked"]);
		Assert.Equal(2000, saved["totalCoins"]);
		h.NoExceptions();
	}

	/// <summary>
	/// Row fields: level, enemy target, total coins saved after the win (starting from none), the
	/// scene that follows, and the weapon and mission keys the win unlocks. Level 6 shows the
	/// coming-soon message, returns to scene 1 (the menu) and has no keys to check.
	/// </summary>
	[Theory]
	[InlineData(2, 15, 3000, "4,", "M4unlocked", "Mission3ActivationStatus")]
	[InlineData(3, 20, 5000, "5,", "MP5unlocked", "Mission4ActivationStatus")]
	[InlineData(4, 22, 6000, "6,", "M4unlocked", "Mission5ActivationStatus")]
	[InlineData(5, 30, 7000, "7,", "ShotGununlocked", "Mission6ActivationStatus")]
	[InlineData(6, 35, 8000, "1,", null, null)]
	public void G4_EachLevelHasItsTargetRewardAndNext(int level, int target, int reward, string nextScene, string weaponKey, string missionKey)
	{
		string prefs = Host.Prefs(Host.Quiet, "Mission" + level + "ActivationStatus=1");
		// s[0] is the screen right after entering, s[1] is after the last kill, and s[2] is 4.6
		// seconds later, once the next scene has loaded.
		Host h = Host.Play(Host.Level(level) + "show\n" + WaveIn + Host.KillWave(target, 3) + "wait 0.1\nshow\nwait 4.6\nshow\n", "--prefs", prefs);
		string[] s = h.Screens;
		Assert.Contains("KillsText \"" + target + " / " + target + "\"", s[0]);
		Assert.Contains(level == 6 ? "MORE LEVELS ARE COMING SOON" : "WELLDONE", s[1]);
		Assert.StartsWith(nextScene, s[2]);
		var saved = Host.ReadPrefs(prefs);
		Assert.Equal(reward, saved["totalCoins"]);
		if (weaponKey != null)
		{
			Assert.Equal(1, saved[weaponKey]);
			Assert.Equal(1, saved[missionKey]);
		}
		h.NoExceptions();
	}

	/// <summary>
	/// With no shots fired, the first wave kills the player by 26.5 s. Polling 150 times at 0.02 s
	/// (3 s) catches the failed panel with its banner, then the reloaded level at full health with
	/// a new 12 / 12 target. Two "scene 2 loaded" lines mean one load from the menu and one on
	/// restart.
	/// </summary>
	[Fact]
	public void G5_DyingShowsYouDiedAndRestartsTheLevel()
	{
		Host h = Host.Play(Level1 + "wait 26.5\nshow\n" + Host.Repeat("wait 0.02\nshow\n", 150));
		string[] s = h.Screens;
		Assert.Contains("MessageText \"YOU DIED\"", s[0]);
		Assert.DoesNotContain("HealthBar", s[0]);
		Assert.DoesNotContain("Weapons", s[0]);
		Assert.Contains(s, x => x.Contains("MissionFailedPanel\n") && x.Contains("FbBanner4"));
		Assert.Contains("KillsText \"12 / 12\"", s.Last());
		Assert.Contains("Health [health10]", s.Last());
		Assert.Equal(2, h.Err.Split("scene 2 loaded").Length - 1);
		h.NoExceptions();
	}

	/// <summary>
	/// Level 2 opens with slot 2 in hand. After the player dies at about 25 s and scene 3 reloads,
	/// slot 6 is in hand.
	/// </summary>
	[Fact]
	public void G5_RestartEquipsTheLevelsPresetWeapon()
	{
		Host h = Host.Play(Host.Level(2) + "show Weapons\nwait 25\nshow Weapons\n", "--prefs", Host.Prefs(Host.Quiet, "Mission2ActivationStatus=1"));
		Assert.Equal("2", h.Field("PlayerWeapons.currentWeapon"));
		Assert.Equal("6", h.Field("PlayerWeapons.currentWeapon", 1));
		Assert.Equal(2, h.Err.Split("scene 3 loaded").Length - 1);
		h.NoExceptions();
	}

	/// <summary>
	/// 120 clicks empty the pistol with no enemy in view, and 4 seconds later the out-of-ammo
	/// message shows.
	/// </summary>
	[Fact]
	public void G5_EmptyWeaponsFailOutOfAmmo()
	{
		Host h = Host.Play(Level1 + Host.Repeat("click Fire\n", 120) + "wait 4\nshow\n");
		Assert.Contains("MessageText \"OUT OF AMMO\"", h.Screens[0]);
		h.NoExceptions();
	}

	/// <summary>
	/// s[0] is paused by Escape, s[1] resumed by Escape, s[2] paused by the pause button and s[3]
	/// resumed by the resume button. Both banner states must appear somewhere in the output: active
	/// while paused, and inactive after the 1.1 s wait.
	/// </summary>
	[Theory]
	[InlineData("English", "PausePanel\n")]
	[InlineData("Chinese", "PausePanelChinese")]
	public void G6_PauseAndResumeByEscapeAndButtons(string lang, string panel)
	{
		Host h = Host.Play(Level1 + "key Escape\nshow\nshow GamePlayManager\nshow FbBanner0\nwait 1.1\nshow FbBanner0\nkey Escape\nshow\nclick onPauseBtnClick\nshow\nclick onResumeBtnClick\nshow\n", "--lang", lang);
		string[] s = h.Screens;
		Assert.Contains(panel, s[0]);
		Assert.DoesNotContain("HUD", s[0]);
		Assert.DoesNotContain("Crosshair", s[0]);
		Assert.Contains("timeScale 0", s[0]);
		Assert.Equal("True", h.Field("AudioSource.isPaused"));
		Assert.Contains("FbBanner0: active True", h.Out);
		Assert.Contains("FbBanner0: active False", h.Out);
		Assert.DoesNotContain("PausePanel", s[1]);
		Assert.Contains("HUD", s[1]);
		Assert.Contains("timeScale 1", s[1]);
		Assert.Contains(panel, s[2]);
		Assert.Contains("timeScale 0", s[2]);
		Assert.Contains("HUD", s[3]);
		Assert.Contains("timeScale 1", s[3]);
		h.NoExceptions();
	}

	/// <summary>
	/// After a kill, Escape and the menu button, level 1 is entered again. The kill counter reads 0
	/// and the pause flag False, so these static values start over in the new level.
	/// </summary>
	[Fact]
	public void G7_MenuButtonLoadsTheMenuAndResetsTheKeptStatics()
	{
		Host h = Host.Play(Level1 + WaveIn + "look Enemy1\nclick Fire\nclick Fire\nclick Fire\nkey Escape\nclick onMenuBtnClick\nwait 0.1\nshow\n" + Level1 + "show M1911\nshow GamePlayManager\n");
		Assert.StartsWith("1,", h.Screens[0]);
		Assert.Contains("PlayBtn", h.Screens[0]);
		Assert.Equal("0", h.Field("WeaponBehavior.enemiesKillCounter"));
		Assert.Equal("False", h.Field("GamePlayManager.isGamePause"));
		h.NoExceptions();
	}

	/// <summary>
	/// 1500 coins pay for one heal, leaving 500 and setting hit points to 1000. The second press
	/// fails and leaves the coins at 500. Four seconds later the message is gone, and the file
	/// still holds 500.
	/// </summary>
	[Fact]
	public void G8_HealthCostsAThousandCoins()
	{
		string prefs = Host.Prefs(Host.Quiet, "totalCoins=1500");
		Host h = Host.Play(Level1 + WaveIn + "wait 2\nclick onBuyHealthBtnClick\nshow\nshow Player\nclick onBuyHealthBtnClick\nshow\nwait 4\nshow\n", "--prefs", prefs);
		string[] s = h.Screens;
		Assert.Contains("HealthMessage \"HEALTH RESTORED\"", s[0]);
		Assert.Contains("CoinsDeducted", s[0]);
		Assert.Contains("CoinsText \"500\"", s[0]);
		Assert.Equal("1000", h.Field("FPSPlayer.hitPoints"));
		Assert.Contains("HealthMessage \"NOT ENOUGH COINS\"", s[1]);
		Assert.Contains("CoinsText \"500\"", s[1]);
		Assert.DoesNotContain("HealthMessage", s[2]);
		Assert.Equal(500, Host.ReadPrefs(prefs)["totalCoins"]);
		h.NoExceptions();
	}

	/// <summary>
	/// Buying the M4 with exactly 5000 leaves 0. After closing the popup, choosing the M4 and
	/// pressing select, the next show has the store closed, the M4 in hand and controls unlocked.
	/// </summary>
	[Fact]
	public void G9_StoreBuysAndTheSelectionIsInHandTheNextFrame()
	{
		string prefs = Host.Prefs(Host.Quiet, "totalCoins=5000");
		Host h = Host.Play(Level1 + "click OnShopBtnClick\nshow InputControl\nclick onM4btnClick\nclick onPurchasePopUpBuyBtnClick\nshow\nclick onPurchasePopUpCrossBtnClick\nclick onM4btnClick\nclick OnselectBtnClick\nshow\nshow InputControl\n", "--prefs", prefs);
		Assert.Equal("True", h.Field("InputControl.lockControls"));
		Assert.Contains("PurchasingTextMessage \"SUCCESSFULL\"", h.Screens[0]);
		Assert.DoesNotContain("M4Lock", h.Screens[0]);
		Assert.DoesNotContain("StorePanel", h.Screens[1]);
		Assert.Contains("      M4\n", h.Screens[1]);
		Assert.Equal("False", h.Field("InputControl.lockControls", 1));
		Assert.Equal(0, Host.ReadPrefs(prefs)["totalCoins"]);
		h.NoExceptions();
	}

	/// <summary>
	/// The first Escape closes only the purchase popup and the store stays open. The second Escape
	/// closes the store without pausing, so time keeps running. The back button then closes a
	/// reopened store.
	/// </summary>
	[Theory]
	[InlineData("English")]
	[InlineData("Chinese")]
	public void G9_EscapeClosesThePopUpFirstThenTheStoreWithoutPausing(string lang)
	{
		Host h = Host.Play(Level1 + "click OnShopBtnClick\nclick onSinpperGunbtnClick\nkey Escape\nshow\nkey Escape\nshow\nclick backFromStorePanel\nclick OnShopBtnClick\nclick backFromStorePanel\nshow\n", "--lang", lang);
		string[] s = h.Screens;
		Assert.DoesNotContain("PurchasePopUp", s[0]);
		Assert.Contains("StorePanel", s[0]);
		Assert.DoesNotContain("StorePanel", s[1]);
		Assert.DoesNotContain("PausePanel", s[1]);
		Assert.Contains("timeScale 1", s[1]);
		Assert.DoesNotContain("StorePanel", s[2]);
		h.NoExceptions();
	}

	/// <summary>
	/// The AK47 in slot 6 is emptied with 120 shots. Five seconds later slot 2 is in hand with a
	/// full 120, and the out-of-ammo message never appears.
	/// </summary>
	[Fact]
	public void G10_AnEmptySelectedWeaponFallsBackToThePistol()
	{
		Host h = Host.Play("click onAK47btnClick\n" + Level1 + "show Weapons\n" + Host.Repeat("click Fire\n", 120) + "wait 5\nshow\nshow Weapons\n", "--prefs", Host.Prefs(Host.Quiet, "AK47unlocked=1"));
		Assert.Equal("6", h.Field("PlayerWeapons.currentWeapon"));
		Assert.Equal("2", h.Field("PlayerWeapons.currentWeapon", 1));
		Assert.Contains("AmmoText \"120 / 0\"", h.Screens[0]);
		Assert.DoesNotContain("OUT OF AMMO", h.Out);
		h.NoExceptions();
	}

	/// <summary>
	/// The fps button toggles the counter on and then off. The link and cash buttons only write to
	/// the error stream, and the unpaid cash purchase leaves the 10 coins unchanged.
	/// </summary>
	[Fact]
	public void G11_FpsCounterFacebookAndCash()
	{
		string prefs = Host.Prefs(Host.Quiet, "totalCoins=10");
		Host h = Host.Play(Level1 + "click testingfpsBtn\nshow\nclick testingfpsBtn\nshow\nclick onFbBtnClick\nclick onCashBtnClick\n", "--prefs", prefs);
		Assert.Contains("FPSCounter", h.Screens[0]);
		Assert.Contains("FPSText", h.Screens[0]);
		Assert.DoesNotContain("FPSCounter", h.Screens[1]);
		Assert.Contains("OpenURL https://www.facebook.com/examplestudio", h.Err);
		Assert.Contains("BuyCash not paid", h.Err);
		Assert.Equal(10, Host.ReadPrefs(prefs)["totalCoins"]);
		h.NoExceptions();
	}
}
