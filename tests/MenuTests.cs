/*
 * Exercises the menu scene through clicks and Escape presses: the prefs it writes at start, the
 * Play button and level grid, the sound and music switches, and the help and quit overlays. Each
 * test loads scene 0 and asserts on the Menu fields, PlayerPrefs, the loaded level and what was
 * drawn, heard or logged.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Looked up on each access, so it finds the Menu of the scene loaded most recently.
	/// </summary>
	static Menu menu { get { return (Menu)UnityEngine.Object.FindObjectOfType (typeof(Menu)); } }

	[Fact]
	public void M1_StartStoresMissingSoundPrefsAsTrueAndDrawsTheLogoFromResources ()
	{
		PlayerPrefs.SetString ("SoundOn", "False");
		Load (0);
		// MusicOn is missing and is stored as True, while the existing SoundOn keeps False.
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		Assert.True (Drew ("logoUrban"));
	}

	[Fact]
	public void M2_PlayOpensTheLevelGridWithAClick ()
	{
		Load (0);
		Click (100, 500);
		Assert.True (menu.ShowLevel && PlayerFire.level_menu);
		Assert.True (Heard ("buttonClick"));
		Assert.Contains (Host.drawn, d => d.style == 9);
	}

	[Fact]
	public void M3_OpenLevelStoresTheStageAndLoadsItsScene ()
	{
		Load (0);
		Click (100, 500);
		// A locked stage two leaves the menu loaded.
		Click (500, 200);
		Assert.Equal (0, Application.loadedLevel);
		Click (200, 200);
		Assert.Contains ("activity indicator", log);
		Assert.Equal (1, PlayerPrefs.GetInt ("abc"));
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void LevelGridUnlocksLevel2ByActiveLevellOneAndLevel3ByActiveLevel2Two ()
	{
		PlayerPrefs.SetInt ("Active_Levell", 2);
		PlayerPrefs.SetInt ("Active_Level2", 1);
		Load (0);
		Click (100, 500);
		// With Active_Levell at 2 and Active_Level2 at 1, neither stage two nor stage three opens;
		// they need exactly 1 and 2.
		Click (500, 200);
		Click (750, 200);
		Assert.Equal (0, Application.loadedLevel);
		PlayerPrefs.SetInt ("Active_Levell", 1);
		Click (500, 200);
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (2, PlayerPrefs.GetInt ("abc"));
		PlayerPrefs.SetInt ("Active_Level2", 2);
		Load (0);
		Click (100, 500);
		Click (750, 200);
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (3, PlayerPrefs.GetInt ("abc"));
	}

	[Fact]
	public void M4_SoundButtonFlipsSoundOnAndClicksWhenTurnedOn ()
	{
		Load (0);
		Click (1150, 450);
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		// Turning sound off plays no click, and turning it back on does.
		Assert.False (Heard ("buttonClick"));
		Click (1150, 450);
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
		Assert.True (Heard ("buttonClick"));
	}

	[Fact]
	public void M5_MusicFollowsMusicOnEveryFrame ()
	{
		Load (0);
		Assert.True (menu.audio.enabled);
		PlayerPrefs.SetString ("MusicOn", "False");
		Frames (1);
		Assert.False (menu.audio.enabled);
	}

	[Fact]
	public void M6_HelpShowsOverTheMenuUntilItsBackButton ()
	{
		Load (0);
		Click (1150, 620);
		Assert.True (Drew ("screenShot"));
		Click (100, 500);
		Assert.False (menu.ShowLevel);
		Click (50, 50);
		Assert.False (menu.showHelp);
		Frames (1);
		Assert.False (Drew ("screenShot"));
	}

	[Fact]
	public void M7_EscapeTogglesTheQuitDialogLeavesTheGridAndYesQuits ()
	{
		Load (0);
		Escape ();
		Assert.True (Drew ("texQuit"));
		Escape ();
		Assert.False (Drew ("texQuit"));
		Escape ();
		// No closes the quit dialog.
		Click (850, 450);
		Frames (1);
		Assert.False (Drew ("texQuit"));
		// With help open, Escape does not show the quit dialog.
		Click (1150, 620);
		Escape ();
		Assert.False (Drew ("texQuit"));
		Click (50, 50);
		Click (100, 500);
		// From the grid, Escape goes back to the main screen instead of asking to quit.
		Escape ();
		Assert.False (menu.ShowLevel || PlayerFire.level_menu);
		Assert.False (Drew ("texQuit"));
		Escape ();
		// Yes quits the application.
		Click (400, 450);
		Assert.True (Host.quit);
	}

	[Fact]
	public void M8_MoreGamesPrintsTheStorePage ()
	{
		Load (0);
		Click (1150, 290);
		Assert.Contains (log, line => line.StartsWith ("OpenURL https://"));
	}
}
