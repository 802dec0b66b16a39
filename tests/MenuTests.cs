/*
 * Tests of the script k and of the mode and track menu Selectgamemode, each starting from
 * SceneTest's empty prefs and 1920x1080 screen. Make builds a script with its field objects but no
 * lifecycle, so a test can adjust prefs or objects before calling Awake and Start itself; Run does
 * both. The Shown helpers read activeSelf flags in a fixed button order, so a whole menu state
 * compares as one array.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void FirstLaunchSeedsEveryDefaultAndTopsCrownsUp()
	{
		k title = Make<k>();
		// Program.Add starts loadingscreen hidden, so it is shown first for the last assert to see
		// it hidden again.
		title.loadingscreen.SetActive(true);
		title.gameObject.SendMessage("Awake");
		// Checked between Awake and Start: crowns reads 0 here and 100 after Start.
		Assert.Equal("0", PlayerPrefs.GetString("crowns"));
		title.gameObject.SendMessage("Start");

		string[] keys = { "Shadowstate", "FXAAstate", "carselectnumber", "carselect", "daylightsavings", "steeringspeed", "steeringoption", "defaultwidth", "defaultheight", "crowns" };
		// GetString returns an empty string for a missing key, so any unwritten key shows up as a
		// doubled space in the joined line.
		Assert.Equal("0 1 1 cortina 0 1 0 1920 1080 100", string.Join(" ", keys.Select(PlayerPrefs.GetString)));
		Assert.False(title.loadingscreen.activeSelf);
	}

	[Fact]
	public void ReturningPlayerKeepsCrownsAndGetsSavedQualityAndDefinition()
	{
		PlayerPrefs.SetInt("crowns", 130);
		PlayerPrefs.SetInt("qualitylevel", 3);
		PlayerPrefs.SetInt("definitionlevel", 2);
		Run<k>();
		Assert.Equal(130, PlayerPrefs.GetInt("crowns"));
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		// Definition level 2 gives half of 1920x1080, as the matching theory row expects.
		Assert.Equal((960, 540), (Screen.width, Screen.height));
	}

	[Theory]
	[InlineData(2, 960, 540)]
	[InlineData(1, 1440, 810)]
	[InlineData(0, 1920, 1080)]
	[InlineData(7, 800, 600)]
	public void ChangeresolutionScalesFromTheFirstLaunchSize(int level, int width, int height)
	{
		PlayerPrefs.SetInt("defaultwidth", 1920);
		PlayerPrefs.SetInt("defaultheight", 1080);
		PlayerPrefs.SetInt("definitionlevel", level);
		// Presetting 800x600 lets the level-7 row expect an unchanged screen, apart from the rows
		// the call rescales: 960x540 is half and 1440x810 three quarters of the saved 1920x1080.
		Screen.SetResolution(800, 600, true);
		Make<k>().Changeresolution();
		Assert.Equal((width, height), (Screen.width, Screen.height));
	}

	[Fact]
	public void StartGameSavesAndRequestsTheModeMenu()
	{
		k title = Run<k>();
		// Deleted so the check reads a file written by StartGame, not one left by an earlier test.
		File.Delete("PlayerPrefs.txt");
		title.StartGame();
		Assert.True(title.loadingscreen.activeSelf);
		Assert.Equal("gamemode", SceneManager.requested);
		Assert.Contains("crowns=100", File.ReadAllLines("PlayerPrefs.txt"));
	}

	[Fact]
	public void ExitGameAsksToQuit()
	{
		Make<k>().ExitGame();
		Assert.True(Application.quitRequested);
	}

	static bool[] Shown(params GameObject[] buttons)
	{
		return buttons.Select(b => b.activeSelf).ToArray();
	}

	static bool[] Tracks(Selectgamemode menu)
	{
		return Shown(menu.Bathurstbutton, menu.PhillipIslandbutton, menu.Spabutton, menu.Suzukabutton, menu.Nurburgringbutton, menu.Nordschleifebutton);
	}

	static bool[] Modes(Selectgamemode menu)
	{
		return Shown(menu.Qualifier, menu.Enduro, menu.Options, menu.Twoup, menu.Dodjaroo);
	}

	[Fact]
	public void ModeMenuShowsCrownsAndOpensOnlyTheEarnedPadlocks()
	{
		PlayerPrefs.SetInt("crowns", 60);
		Selectgamemode menu = Run<Selectgamemode>();
		Assert.Equal("60", menu.crownstext.text);
		Assert.DoesNotContain(true, Tracks(menu));
		// At 60 crowns the first two padlocks are expected open and the last three still shown.
		Assert.Equal(new[] { false, false, true, true, true }, Shown(menu.phillipislandlock, menu.Spalock, menu.Suzukalock, menu.Nurburgringlock, menu.Nordschleifelock));
	}

	[Fact]
	public void ModeButtonSwapsInTheTracksAndOnlyAnOpenTrackLoadsCarselect()
	{
		PlayerPrefs.SetInt("crowns", 60);
		Selectgamemode menu = Run<Selectgamemode>();
		menu.LoadDodjaroo();
		Assert.Equal("Dodjaroo", Selectgamemode.gamemode);
		Assert.DoesNotContain(true, Modes(menu));
		Assert.DoesNotContain(false, Tracks(menu));

		menu.Selectsuzuka();
		// Suzuka's padlock is still shown at 60 crowns, so the expected result is no scene
		// request.
		Assert.Null(SceneManager.requested);
		menu.Selectspa();
		Assert.Equal(("spa", "carselect"), (Selectgamemode.trackselected, SceneManager.requested));
	}

	[Fact]
	public void BackLeavesTheTracksForTheModesThenTheModesForTheTitle()
	{
		Selectgamemode menu = Run<Selectgamemode>();
		menu.Load2up();
		menu.LoadExit();
		Assert.DoesNotContain(false, Modes(menu));
		Assert.DoesNotContain(true, Tracks(menu));
		// The first LoadExit only leaves the track list; the second requests the title scene.
		Assert.Null(SceneManager.requested);
		menu.LoadExit();
		Assert.Equal("title", SceneManager.requested);
	}

	[Fact]
	public void OptionsLoadsItsSceneAndThePurchasePanelShowsAndHides()
	{
		Selectgamemode menu = Run<Selectgamemode>();
		menu.ShowPurchaseOption();
		Assert.True(menu.PurchaseFullVersion.activeSelf);
		menu.HidePurchaseOption();
		Assert.False(menu.PurchaseFullVersion.activeSelf);
		menu.LoadOptions();
		Assert.Equal("options", SceneManager.requested);
	}
}
