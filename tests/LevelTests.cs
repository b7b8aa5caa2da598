/*
 * Drives the level scene through the GameTest helpers. Each test loads it, then fires, clicks
 * screen points, steps frames or waits game time, and asserts on PlayerFire's static flags and
 * counters, its instance fields, PlayerPrefs, and what was drawn, heard or logged. Static fields
 * outlive a scene, so some tests set them before Load to show that starting the level resets them.
 * The same click point means different buttons on different dialogs, for example 850,450 is Next
 * on the stage dialog and Continue on the pause dialog.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Read through fire on every access, so it follows the scene that is loaded now.
	/// </summary>
	static PlayerProperties properties { get { return fire.SPlayerProperties; } }

	[Fact]
	public void G1_StartResetsTheSceneAndMutesWhenSoundIsOff ()
	{
		// Non-default values are stored before Load, so the asserts after it prove Start cleared
		// them.
		PlayerFire.kill_Enemies = 5;
		PlayerFire.Destroy_tanks = 2;
		PlayerFire.LevelDisable = PlayerFire.isSnipper = true;
		PlayerPrefs.SetString ("SoundOn", "False");
		// Stored gun 2 is expected to select WEAPON_TT, as P2 also checks.
		PlayerPrefs.SetInt ("SelectedGun", 2);
		Load (1);
		Assert.Equal (0, PlayerFire.kill_Enemies + PlayerFire.Destroy_tanks);
		Assert.False (PlayerFire.LevelDisable || PlayerFire.isSnipper);
		// Six rockets at start, matching the 6 / 6 shown on the HUD in G2.
		Assert.Equal (6, fire.counterRL);
		Assert.Equal (fire.WEAPON_TT, fire.SelWeapon);
		Assert.Equal (25, fire.guiSkin.customStyles[0].fontSize);
		Assert.Equal (0, AudioListener.volume);
	}

	[Fact]
	public void G2_HudShowsAmmoRocketsAndTheStageTargets ()
	{
		Load (1);
		// With no stage prefs, the HUD shows 30 / 90 ammo, 6 / 6 rockets and targets of 0/11 and
		// 0/3.
		foreach (string shown in new[] { "targetPointer", "clockFG", "clockBG", "30 / 90", "6 / 6", "0/11", "0/3", "AKGun", "GunRL", "SnipperButton", "PauseButton", "FireButton" })
			Assert.True (Drew (shown), shown);
		// The targets change to 0/16 and 0/3 one frame after these prefs change, so the HUD reads
		// them after Start too.
		PlayerPrefs.SetInt ("Active_Levell", 1);
		PlayerPrefs.SetInt ("abc", 2);
		Frames (1);
		Assert.True (Drew ("0/16") && Drew ("0/3"));
		PlayerPrefs.SetInt ("Active_Level2", 2);
		PlayerPrefs.SetInt ("abc", 3);
		Frames (1);
		Assert.True (Drew ("0/40") && Drew ("0/9"));
	}

	[Fact]
	public void G3_MachineGunHitsWhatTheCentrePointsAt ()
	{
		Load (1);
		// Enemy0 is expected where the centre of the view points.
		GameObject enemy = GameObject.Find ("Enemy0");
		Fire ();
		// One shot spends one round, so 30 becomes 29.
		Assert.Equal (29, fire.playerGunBurst);
		Assert.False (enemy.GetComponent<CapsuleCollider> ().enabled);
		Assert.True (enemy.animation.IsPlaying ("Daying_on_belt"));
		Assert.Equal (0.4f, enemy.animation["Daying_on_belt"].speed);
		Assert.Equal (1, PlayerFire.kill_Enemies);
		Assert.True (Heard ("enemyDie1") && Count ("bloodEffect") == 2);
		// A second Fire in the same frame does not shoot, so the burst stays at 29 until a frame
		// passes.
		Fire ();
		Assert.Equal (29, fire.playerGunBurst);
		Frames (1);
		Fire ();
		// After this shot, health is expected at 999.9999, just under the starting 1000.
		Assert.Equal (999.9999f, PlayerProperties.playerHealth);
		Assert.Null (GameObject.Find ("Health"));
		GameObject target = GameObject.Find ("Metal");
		// Each row gives the tag to put on the target, the effect the hit should spawn and the
		// sound expected; null skips the sound check for Dirt.
		foreach (string[] hit in new[] { new[] { "Metal", "metalEffect", "metalSound" }, new[] { "TankBody", "metalEffect", "metalSound" }, new[] { "Concrete", "concreteEffect", "concreteSound" }, new[] { "Building", "concreteEffect", "concreteSound" }, new[] { "Dirt", "dirtEffect", null } })
		{
			target.tag = hit[0];
			int effects = Count (hit[1]);
			// Clearing the log lets Heard see only this shot's sounds.
			log.Clear ();
			Frames (1);
			Fire ();
			Assert.Equal (effects + 1, Count (hit[1]));
			Assert.True (hit[2] == null || Heard (hit[2]), hit[0]);
		}
		// The dead enemy is removed once 3.6 seconds have passed.
		Wait (3.6f);
		Assert.DoesNotContain (enemy, Host.objects);
		// One kill gives a best score of 10, so a kill is worth 10 points.
		fire.GameEndWrongly ();
		Frames (1);
		Assert.Equal (10, PlayerPrefs.GetInt ("bestScore"));
	}

	[Fact]
	public void G4_TheShotThatEmptiesTheMagazineReloadsWhileReserveIsLeft ()
	{
		Load (1);
		// With two rounds left, the first shot leaves one and starts no reload.
		fire.playerGunBurst = 2;
		Fire ();
		Assert.False (properties.GunMachine.animation.IsPlaying ("Reload"));
		Frames (1);
		// The shot that empties the magazine plays Reload and refills 30 from the 90 in reserve,
		// leaving countReload at 60.
		Fire ();
		Assert.True (properties.GunMachine.animation.IsPlaying ("Reload"));
		Assert.Equal (30, fire.playerGunBurst);
		Assert.Equal (60, fire.countReload);
		Wait (0.5f);
		// While reloading, firing does nothing and the scope button does not turn the scope on.
		Fire ();
		Click (1200, 400);
		Assert.Equal (30, fire.playerGunBurst);
		Assert.False (PlayerFire.isSnipper);
		// With no reserve and one round, the last shot leaves both counts at zero, and a later
		// shot changes nothing.
		fire.countReload = 0;
		fire.playerGunBurst = 1;
		Wait (4);
		Fire ();
		Frames (3);
		Fire ();
		Assert.Equal (0, fire.playerGunBurst + fire.countReload);
	}

	[Fact]
	public void G5_RocketLauncherDestroysATankAndRunsOut ()
	{
		Load (1);
		// Picking the launcher also turns the scope off.
		PlayerFire.isSnipper = true;
		Click (70, 410);
		Assert.Equal (fire.WEAPON_RL, fire.SelWeapon);
		Assert.False (PlayerFire.isSnipper);
		fire.level[1].SetActive (true);
		GameObject tank = GameObject.Find ("TankBody");
		// The tank is put 5 units ahead of the camera so the rocket hits it.
		tank.transform.position = new Vector3 (0, 0, 5);
		// Fired in the second half of a second, the next rocket is allowed before the tank is removed.
		while (Time.time % 1 < 0.5f)
			Frames (1);
		Fire ();
		// One rocket is spent, so 6 becomes 5.
		Assert.Equal (5, fire.counterRL);
		Assert.True (PlayerFire.Tank_Texture);
		Assert.Equal (2, Count ("tankeffect"));
		Assert.Equal (2, Count ("rlRocket"));
		// Keeps firing until a second rocket is spent.
		while (fire.counterRL == 5)
			Fire ();
		// The tank is gone about a second after the hit and counts as one destroyed tank.
		Wait (1.05f);
		Assert.DoesNotContain (tank, Host.objects);
		Assert.Equal (1, PlayerFire.Destroy_tanks);
		// With no rockets left, a shot plays EmptyBurstSound.
		fire.counterRL = 0;
		Wait (1);
		Fire ();
		Assert.True (Heard ("EmptyBurstSound"));
	}

	[Fact]
	public void RocketsIgnoreWallsBuildingAndComputerAndOtherTagsClearTheTankTexture ()
	{
		Load (1);
		Click (70, 410);
		GameObject target = GameObject.Find ("Metal");
		target.transform.position = new Vector3 (0, 0, 5);
		// Rockets that hit the wall tags, Building or computer leave Tank_Texture set; a Metal hit
		// clears it.
		foreach (string tag in new[] { "wall1", "wall2", "wall3", "Building", "computer", "Metal" })
		{
			target.tag = tag;
			PlayerFire.Tank_Texture = true;
			// The wait lets the launcher fire again.
			Wait (1.1f);
			Fire ();
			Assert.Equal (tag != "Metal", PlayerFire.Tank_Texture);
		}
	}

	[Fact]
	public void G6_WeaponButtonsShowTheChosenModel ()
	{
		Load (1);
		Click (70, 410);
		Assert.True (properties.RL.activeSelf && fire.isRL);
		Assert.False (properties.GunMachine.activeSelf || properties.GunTT.activeSelf);
		Click (70, 330);
		Assert.True (properties.GunMachine.activeSelf);
		Assert.False (properties.RL.activeSelf || fire.isRL);
		// With timeReload five seconds ahead, clicking the gun button again leaves the machine gun
		// hidden.
		fire.timeReload = (int)Time.time + 5;
		Click (70, 330);
		Assert.False (properties.GunMachine.activeSelf);
	}

	[Fact]
	public void G7_ScopeTogglesTheFieldOfViewAndPicture ()
	{
		Load (1);
		Click (1200, 400);
		// A frame has to pass before Drew sees the new scope picture.
		Frames (1);
		// The scope sets the field of view to 10 and turning it off sets it back to 40.
		Assert.Equal (10, fire.camera.fieldOfView);
		Assert.True (Drew ("snipper"));
		Click (1200, 400);
		Frames (1);
		Assert.Equal (40, fire.camera.fieldOfView);
		Assert.False (Drew ("snipper"));
	}

	[Fact]
	public void G8_ClearedWaveShowsTheNextUntilTheLast ()
	{
		Load (1);
		// rlRocket is hidden so the test can see that the next wave shows it again.
		fire.rlRocket.SetActive (false);
		Fire ();
		// 3.6 seconds after the kill, levelActive moves to 1 and wave 1 turns on.
		Wait (3.6f);
		Assert.Equal (1, fire.levelActive);
		Assert.True (fire.level[1].activeSelf && fire.rlRocket.activeSelf);
		// Clearing every remaining wave ends at levelActive 10 and logs Game End!.
		ClearWaves ();
		Assert.Equal (10, fire.levelActive);
		Assert.Contains ("Game End!", log);
	}

	[Fact]
	public void WavesAdvanceOnlyWhenTheActiveWaveHasNoCapsuleColliderAndIsActive ()
	{
		Load (1);
		Fire ();
		Frames (1);
		Assert.Equal (0, fire.levelActive);
		// Even though its enemy is down, a wave that has been turned off is not treated as
		// cleared.
		fire.level[0].SetActive (false);
		Wait (3.6f);
		Assert.Equal (0, fire.levelActive);
	}

	[Fact]
	public void G9_LevelCompleteNextWalksTheStages ()
	{
		PlayerPrefs.SetInt ("abc", 1);
		Load (1);
		ClearWaves ();
		// The stage-one dialog is 768 wide and the stage-two dialog is 640 wide.
		Assert.Contains (Host.drawn, d => d.content == "NextLevelDialog" && d.rect.width == 768);
		// Next loads scene 2 and stores Active_Levell as 1, the value that unlocks stage two in
		// the menu grid.
		Click (850, 450);
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (1, PlayerPrefs.GetInt ("Active_Levell"));
		Frames (1);
		ClearWaves ();
		Assert.Contains (Host.drawn, d => d.content == "NextLevelDialog" && d.rect.width == 640);
		Click (850, 450);
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (2, PlayerPrefs.GetInt ("Active_Level2"));
		Assert.Equal (3, PlayerPrefs.GetInt ("abc"));
		Frames (1);
		ClearWaves ();
		// Stage three shows no next dialog; collectionActivation must turn on within 11 seconds of
		// frames instead.
		Assert.False (Drew ("NextLevelDialog"));
		bool activated = false;
		for (int frame = 0; frame < 11 * Host.framesPerSecond && !activated; frame++)
		{
			Frames (1);
			activated = fire.collectionActivation;
		}
		Assert.True (activated);
	}

	[Fact]
	public void FirstStageDialogRestartsAndGoesToTheLevelGrid ()
	{
		PlayerPrefs.SetInt ("Active_Levell", 1);
		PlayerPrefs.SetInt ("abc", 1);
		Load (1);
		ClearWaves ();
		// Restart reloads scene 1, and the 600,450 button goes to scene 0, which draws the level
		// grid (style 9).
		Click (380, 450);
		Assert.Equal (1, Application.loadedLevel);
		Frames (1);
		ClearWaves ();
		Click (600, 450);
		Assert.Equal (0, Application.loadedLevel);
		Frames (1);
		Assert.Contains (Host.drawn, d => d.style == 9);
	}

	[Fact]
	public void G10_PauseContinuesRestartsAndGoesToTheMenu ()
	{
		Load (1);
		// The pause button sits at 60,40, and Escape pauses too.
		Click (60, 40);
		Assert.True (PlayerFire.isPause && Drew ("pauseDialog"));
		Click (850, 450);
		Assert.False (PlayerFire.isPause);
		PlayerFire scene = fire;
		Escape ();
		Assert.True (PlayerFire.isPause);
		// Restart makes a new PlayerFire and clears the pause.
		Click (380, 450);
		Frames (1);
		Assert.NotSame (scene, fire);
		Assert.False (PlayerFire.isPause);
		Escape ();
		// The menu button loads scene 0 and sets level_menu so the grid opens.
		Click (600, 450);
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (PlayerFire.level_menu);
	}

	[Fact]
	public void G11_GameOverStoresTheBetterScoreAndRestarts ()
	{
		PlayerPrefs.SetInt ("bestScore", 50);
		Load (1);
		// Four tanks score 80, which beats the stored 50, so a tank is worth 20 points.
		for (int i = 0; i < 4; i++)
			fire.TankHit ();
		fire.GameEndWrongly ();
		Frames (1);
		Assert.True (Drew ("gameOverDialog"));
		Assert.Equal (80, PlayerPrefs.GetInt ("bestScore"));
		Click (450, 450);
		Frames (1);
		Assert.Equal (1000, PlayerProperties.playerHealth);
		// A second game over with no new points keeps 80.
		fire.GameEndWrongly ();
		Frames (1);
		Assert.Equal (80, PlayerPrefs.GetInt ("bestScore"));
		Click (760, 450);
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (PlayerFire.level_menu);
	}

	[Fact]
	public void G12_AmbientTimersBreathingAndTimedCalls ()
	{
		Load (1);
		// After 20 seconds all three ambient sound flags are set.
		Wait (20);
		Assert.True (fire.isPlayBirdsAudio && fire.isPlayCrowAudio && fire.isPlayWindCrossingAudio);
		Assert.False (fire.isbreathe);
		// Breathing starts once health drops to 400.
		PlayerProperties.playerHealth = 400;
		Frames (1);
		Assert.True (fire.isbreathe);
		// The call should leave two explosionSound log lines and one One shot audio object, which
		// is gone about a second later.
		fire.PlayAudioClip (fire.explosionSound, new Vector3 (0, 0, 5), 1, 10);
		Assert.Equal (2, log.FindAll (line => line == "sound: explosionSound").Count);
		Assert.Equal (1, Count ("One shot audio"));
		Wait (1.05f);
		Assert.Equal (0, Count ("One shot audio"));
		Fire ();
		fire.BuildingFire ();
		// After BuildingFire, fire and smoke objects number four in total.
		Assert.Equal (2, Count ("prefabBuildingFire") + Count ("prefabBuildingSmoke") - 2);
		fire.TankHit ();
		Assert.Equal (1, PlayerFire.Destroy_tanks);
		fire.isPlayLevelExplosion = false;
		fire.LevelExplosionTrue ();
		Assert.True (fire.isPlayLevelExplosion);
		fire.ActivateNextZombiesCollection ();
		Assert.True (fire.collectionActivation);
	}

	[Fact]
	public void EnemyPowerIsOneCountSharedByAllEnemies ()
	{
		Load (1);
		// With power 2, the first hit leaves Enemy0 alive but lowers the shared count to 1.
		fire.enemyPower = 2;
		GameObject first = GameObject.Find ("Enemy0");
		Fire ();
		Assert.True (first.GetComponent<CapsuleCollider> ().enabled);
		// Enemy0 is moved aside so the centre points at Enemy1, which then dies from a single hit.
		first.transform.position = new Vector3 (5, 0, 10);
		fire.level[1].SetActive (true);
		Frames (2);
		Fire ();
		Assert.False (GameObject.Find ("Enemy1").GetComponent<CapsuleCollider> ().enabled);
		Assert.Equal (1, fire.enemyPower);
	}

	[Fact]
	public void P1_PlayerPropertiesStartAndReset ()
	{
		Load (1);
		// Each round checks the starting values and then that resetPlayerProperties restores them.
		for (int round = 0; round < 2; round++)
		{
			Assert.Equal (30, properties.playerAmmos);
			Assert.Equal (0, properties.playerArmorPower + properties.playerGernadesHave);
			Assert.Equal (1000, PlayerProperties.playerHealth);
			properties.playerAmmos = properties.playerArmorPower = properties.playerGernadesHave = 3;
			PlayerProperties.playerHealth = 3;
			properties.resetPlayerProperties ();
		}
	}

	[Fact]
	public void P2_StoredGunTwoIsThePistolOneOrNoneTheMachineGun ()
	{
		Load (1);
		// With no stored gun, the machine gun is selected and SelectedGun ends up as 1.
		Assert.Equal (fire.WEAPON_GUN, fire.SelWeapon);
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedGun"));
		PlayerPrefs.SetInt ("SelectedGun", 2);
		properties.loadPlayerProperties ();
		Assert.Equal (fire.WEAPON_TT, fire.SelWeapon);
		Assert.True (properties.GunTT.activeSelf);
		PlayerPrefs.SetInt ("SelectedGun", 0);
		properties.loadPlayerProperties ();
		Assert.True (properties.GunMachine.activeSelf && !properties.GunTT.activeSelf);
		PlayerPrefs.SetInt ("SelectedGun", 1);
		properties.loadPlayerProperties ();
		Assert.Equal (fire.WEAPON_GUN, fire.SelWeapon);
		Assert.False (properties.GunTT.activeSelf);
	}

	[Fact]
	public void P3_BreathingFollowsTheJoystickOnTheDeviceAndTheAxesInTheEditor ()
	{
		Load (1);
		Animation breath = GameObject.Find ("BreathAnim").animation;
		// Touching plays BreathSimple at speed 4, and a frame without a touch goes back to
		// IdleBreath.
		Touch (100, 100);
		Touch (100, 100);
		Assert.True (breath.IsPlaying ("BreathSimple"));
		Assert.Equal (4, breath["BreathSimple"].speed);
		Frames (1);
		Assert.True (breath.IsPlaying ("IdleBreath"));
		// In the editor, the movement flag drives breathing instead of touches.
		Application.platform = RuntimePlatform.WindowsEditor;
		FPSInputController.isPlayerMoveActive = true;
		Frames (1);
		Assert.True (breath.IsPlaying ("BreathSimple"));
	}
}
