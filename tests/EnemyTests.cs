using System;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The enemies and cameras of the level scenes, E1 to E6.
public class EnemyTests
{
	static readonly string Level1 = Host.Level(1);

	// How far from the player, on the ground, each printed position of the object is.
	static double[] Distances(Host h, string name)
	{
		// Only lines with "active True" match, so a print made while the object is inactive drops
		// out and shifts the indexes of later values. The distance uses x and z only and is
		// measured from (0, 0): a print of (12.00, 1.00, -16.00) gives sqrt(144 + 256) = 20.
		MatchCollection m = Regex.Matches(h.Out, "^" + name + ": active True, position \\((\\S+), \\S+, (\\S+)\\)", RegexOptions.Multiline);
		double[] d = new double[m.Count];
		for (int i = 0; i < m.Count; i++)
		{
			double x = double.Parse(m[i].Groups[1].Value, CultureInfo.InvariantCulture);
			double z = double.Parse(m[i].Groups[2].Value, CultureInfo.InvariantCulture);
			d[i] = Math.Sqrt(x * x + z * z);
		}
		return d;
	}

	[Fact]
	public void E1_EnemyRunsToItsFirstPointAttacksThenMovesToTheSecond()
	{
		// The shows of Enemy1 come at 3.5, 6, 10.6, 12.1 and 18.1 seconds. Between the second and
		// third, twenty shows 0.02 s apart sample MuzzleFlash over 0.4 s, so that it is caught
		// both on and off.
		Host h = Host.Play(Level1 + "wait 3.5\nshow Enemy1\nwait 2.5\nshow Enemy1\n" + Host.Repeat("wait 0.02\nshow MuzzleFlash\n", 20) + "wait 4.2\nshow Enemy1\nwait 1.5\nshow Enemy1\nwait 6\nshow Enemy1\n");
		double[] d = Distances(h, "Enemy1");
		Assert.Equal("\"Run\"", h.Field("Animator.state"));
		// At 3.5 s the enemy is still running, more than 20.5 from the origin, while the point it
		// stops at is about 20 away, as d[1] checks.
		Assert.InRange(d[0], 20.5, 29.5);
		Assert.Equal("\"Shoot\"", h.Field("Animator.state", 1));
		Assert.InRange(d[1], 19.5, 20.5);
		Assert.Contains("MuzzleFlash: active True", h.Out);
		Assert.Contains("MuzzleFlash: active False", h.Out);
		Assert.Equal("\"Run\"", h.Field("Animator.state", 2));
		Assert.InRange(d[2], 14.5, 19.5);
		Assert.Equal("\"Shoot\"", h.Field("Animator.state", 3));
		Assert.InRange(d[3], 13.5, 14.6);
		// Each point holds the enemy still while it shoots, even after the first round trip.
		Assert.Equal("FreezeAll", h.Field("Rigidbody.constraints", 3));
		Assert.Equal("\"Shoot\"", h.Field("Animator.state", 4));
		Assert.InRange(d[4], 19.5, 20.5);
		Assert.Equal("FreezeAll", h.Field("Rigidbody.constraints", 4));
		h.NoExceptions();
	}

	// The first volley of the whole wave reaches the player at the same frame.
	[Theory]
	[InlineData(1, "976")]
	[InlineData(2, "967")]
	[InlineData(3, "954")]
	[InlineData(4, "983.5")]
	[InlineData(5, "970")]
	[InlineData(6, "923")]
	public void E1_EachHitCostsTheLevelsDamage(int level, string hitPoints)
	{
		// Compared as text, so an expected value such as 983.5 must match the printed digits
		// exactly.
		Host h = Host.Play(Host.Level(level) + "wait 5.1\nshow Player\n", "--prefs", Host.Prefs(Host.Quiet, "soundstatus=1", "Mission" + level + "ActivationStatus=1"));
		Assert.Equal(hitPoints, h.Field("FPSPlayer.hitPoints"));
	}

	[Theory]
	[InlineData("1", "1")]
	[InlineData("0", "0")]
	public void E1_FireSoundOnlyWhileSoundIsOn(string sound, string played)
	{
		// The sound argument goes straight into the soundstatus pref. The played argument is the
		// count of one-shot sounds the AudioSource reports at 5.1 s.
		Host h = Host.Play(Level1 + "wait 5.1\nshow Enemy1\n", "--prefs", Host.Prefs(Host.Quiet, "soundstatus=" + sound));
		Assert.Equal(played, h.Field("AudioSource.oneShotsPlayed"));
	}

	[Fact]
	public void E2_KilledEnemyFallsFreezesAndIsRemovedLater()
	{
		// Enemy3 is shown 0.02 s after the three shots, again 2.1 s later while it still lies
		// there, and once more 0.1 s after that, when it must be gone.
		Host h = Host.Play(Level1 + "wait 6\nlook Enemy3\nclick Fire\nclick Fire\nclick Fire\nwait 0.02\nshow Enemy3\nwait 2.1\nshow Enemy3\nwait 0.1\nshow Enemy3\n");
		Assert.Equal("\"Fall\"", h.Field("Animator.state"));
		Assert.Equal("False", h.Field("EnemyAI.enabled"));
		Assert.Equal("False", h.Field("CapsuleCollider.enabled"));
		Assert.Equal("FreezeAll", h.Field("Rigidbody.constraints"));
		Assert.Equal("True", h.Field("Rigidbody.isKinematic"));
		Assert.Contains("Enemy3: active True", h.Out);
		Assert.Contains("Enemy3: no such object", h.Out);
		// A dead enemy shoots no more.
		Assert.Equal(h.Field("AudioSource.oneShotsPlayed"), h.Field("AudioSource.oneShotsPlayed", 1));
		h.NoExceptions();
	}

	[Theory]
	[InlineData(null, "onM1911btnClick", "3")]
	[InlineData("AK47unlocked", "onAK47btnClick", "2")]
	[InlineData("SnipperGununlocked", "onSinpperGunbtnClick", "1")]
	public void E2_EnemyHealthFollowsTheWeaponInHand(string key, string button, string health)
	{
		// With no key, the pref line becomes none=1, so no weapon is unlocked. The weapon button
		// is clicked before the level script starts.
		Host h = Host.Play("click " + button + "\n" + Level1 + "wait 3.2\nshow Enemy5\n", "--prefs", Host.Prefs(Host.Quiet, (key ?? "none") + "=1"));
		Assert.Equal(health, h.Field("EnemiesDeath.enemyhealth"));
	}

	[Fact]
	public void E3_RigHandsItsViewToCamMovementForASecondThenLooksOn()
	{
		// Shows come at 0, 1.1 and 3.3 seconds; the first two are read below with indexes 0 and 1.
		Host h = Host.Play(Level1 + "show CamRig\nwait 1.1\nshow CamRig\nwait 2.2\nshow CamRig\n");
		Assert.Equal("True", h.Field("CamMovement.enabled"));
		Assert.Equal("True", h.Field("EnemyPatrol.isCamSecondPoint"));
		Assert.Equal("False", h.Field("CamMovement.enabled", 1));
		Assert.Equal("True", h.Field("EnemyPatrol.patrol", 1));
		Assert.Contains("CamRig: active True, position (0.00, 5.00, -5.00), rotation (0.00, 63.43, 0.00)", h.Out);
		h.NoExceptions();
	}

	[Fact]
	public void E3_NoHandOffInLevelsThreeAndFour()
	{
		Host h = Host.Play(Host.Level(3) + "wait 0.4\nshow CamRig\n", "--prefs", Host.Prefs(Host.Quiet, "Mission3ActivationStatus=1"));
		Assert.Equal("False", h.Field("CamMovement.enabled"));
		Assert.Equal("True", h.Field("EnemyPatrol.mov"));
		Assert.Equal("True", h.Field("EnemyPatrol.patrol"));
	}

	// No command destroys a waypoint, so this drives the patrol through the engine stand-in itself.
	[Fact]
	public void E3_ADestroyedWaypointStopsThePatrol()
	{
		GameObject rig = new GameObject("Rig");
		EnemyPatrol patrol = rig.AddComponent<EnemyPatrol>();
		rig.AddComponent<CamMovement>().enabled = false;
		patrol.patrol = true;
		patrol.wayPoints = new GameObject[] { new GameObject("Waypoint") };
		patrol.wayPoints[0].transform.position = new Vector3(0, 0, 10);
		Engine.Step();
		Assert.True(patrol.patrol);
		UnityEngine.Object.Destroy(patrol.wayPoints[0]);
		// Destroy only hands the object to Engine.ScheduleDestroy, so the test steps twice before
		// it expects the patrol to have stopped.
		Engine.Step();
		Engine.Step();
		Assert.False(patrol.patrol);
	}

	[Fact]
	public void E4_SecondCameraFollowsButKeepsItsXAndRect()
	{
		Host h = Host.Play(Level1 + "show SecondCamera\n");
		Assert.Contains("SecondCamera: active True, position (5.00, 1.00, 0.00)", h.Out);
		Assert.Equal("(x:0.75, y:0.75, width:0.25, height:0.25)", h.Field("Camera.rect"));
		Assert.Equal("50", h.Field("Camera.fieldOfView"));
	}

	[Fact]
	public void E5_ScorePopUpRisesEachFrame()
	{
		Host h = Host.Play(Level1 + "show ScorePopUp\nwait 0.02\nshow ScorePopUp\n");
		MatchCollection m = Regex.Matches(h.Out, "ScorePopUp: active True, position \\(0.00, (\\S+), 0.00\\)");
		// m[0] and m[1] are the two shows 0.02 s apart; their y values must differ by 1.5, to
		// three decimal places.
		Assert.Equal(1.5, double.Parse(m[1].Groups[1].Value, CultureInfo.InvariantCulture) - double.Parse(m[0].Groups[1].Value, CultureInfo.InvariantCulture), 3);
	}

	[Theory]
	[InlineData("--android", "", "-0.5", "0.3")]
	[InlineData("--android", "click OnShopBtnClick\n", "0", "0")]
	[InlineData("--lang English", "", "0", "0")]
	public void E6_JoystickDrivesMovementOnAndroidWhileUnlocked(string platform, string before, string moveX, string moveY)
	{
		// The platform argument is split on spaces into host arguments, so "--lang English" passes
		// two. Without --android, or after the shop button, both axes read 0.
		Host h = Host.Play(Level1 + before + "axis Horizontal 0.5\naxis Vertical 0.3\nwait 0.02\nshow InputControl\n", platform.Split(' '));
		Assert.Equal(moveX, h.Field("InputControl.moveX"));
		Assert.Equal(moveY, h.Field("InputControl.moveY"));
	}
}
