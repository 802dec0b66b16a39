/*
 * Tests of the car browser and the garage: each seeds the saved car and crowns, builds the screen
 * through SceneTest's Run, then drives it with Program.Tap or direct method calls. Car() requires
 * exactly one active object tagged Car and returns its name, so each check also proves that the
 * previous car left the scene. Tests that check saving clear the in-memory prefs first, so
 * PlayerPrefs.txt then holds only what the touch wrote.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CarTests : SceneTest
{
	/// <summary>
	/// Both values must be in the prefs before Run, because Awake and Start run inside it.
	/// </summary>
	static carselect Browse(int car, int crowns)
	{
		PlayerPrefs.SetInt("carselectnumber", car);
		PlayerPrefs.SetInt("crowns", crowns);
		return Run<carselect>();
	}

	[Fact]
	public void LockedCarShowsUnderItsTarpWithoutHeadlightsAndTheCrownsItNeeds()
	{
		carselect screen = Browse(4, 5);
		Assert.Equal("holdenvhbody", Car());
		Assert.NotNull(GameObject.FindGameObjectWithTag("Tarp"));
		Assert.Null(GameObject.FindGameObjectWithTag("Headlight"));
		Assert.True(screen.showcrownsneeded.activeSelf);
		Assert.Equal(10, carselect.crownsneeded);
		Assert.True(screen.Endurotimes.activeSelf);
		Assert.False(screen.Qualifiertimes.activeSelf);
		Assert.Equal("holdenvh", Showendurolaps.cartoshow);
	}

	[Fact]
	public void RightTouchShowsTheNextCarAloneAndLeftStopsAtCarsunlocked()
	{
		carselect screen = Browse(1, 5);
		// Program.Add gave each GUITexture its own 100-pixel slot by object count, so the centred
		// touch lands on this button alone.
		Program.Tap(screen.rightbutton);
		Assert.Equal("minibody", Car());
		Assert.Null(GameObject.FindGameObjectWithTag("Tarp"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("Headlight"));
		Assert.False(screen.showcrownsneeded.activeSelf);

		Program.Tap(screen.leftbutton);
		// From car 2 the first left tap returns to 1; the asserts expect the second tap to stay
		// there.
		Program.Tap(screen.leftbutton);
		Assert.Equal(1, carselect.carselectnumber);
		Assert.Equal("cortinabody", Car());
	}

	[Fact]
	public void DriveNeedsTheCrownsThenLoadsTheRaceAndSavesTheCar()
	{
		carselect screen = Browse(2, 4);
		Program.Tap(screen.drive);
		Assert.Null(SceneManager.requested);

		// Raising the static count to 5 between taps is what lets the second drive pass the check
		// that stopped the first at 4 crowns.
		carselect.crowns = 5;
		PlayerPrefs.DeleteAll();
		Program.Tap(screen.drive);
		Assert.Equal("Endurospa", SceneManager.requested);
		Assert.Equal(new[] { "carselectnumber=2", "carselect=mini" }, File.ReadAllLines("PlayerPrefs.txt"));
	}

	[Fact]
	public void GarageTouchSavesTheCarAndLoadsTheGarage()
	{
		carselect screen = Browse(3, 0);
		PlayerPrefs.DeleteAll();
		Program.Tap(screen.garage);
		Assert.Equal("Garage", SceneManager.requested);
		Assert.True(screen.loading.activeSelf);
		Assert.Equal(new[] { "carselectnumber=3", "carselect=fordxd" }, File.ReadAllLines("PlayerPrefs.txt"));
	}

	[Fact]
	public void RecordReadersShowTheRecordOfTheirModeTrackAndCar()
	{
		PlayerPrefs.SetInt("carselectnumber", 1);
		// Keys follow mode, part, track and car: Qualifier + sector1 + spa + cortina, with spa set
		// by SceneTest and cortina being car 1.
		PlayerPrefs.SetString("Qualifiersector1spacortina", "61.5");
		PlayerPrefs.SetString("Qualifiersector2spacortina", "30.5");
		PlayerPrefs.SetString("Qualifiertotalspacortina", "92.25");
		PlayerPrefs.SetString("Dodjaroosector1spacortina", "70.25");
		PlayerPrefs.SetString("best2upspacortina", "95.75");
		Selectgamemode.gamemode = "Qualifier";
		Program.Open("carselect");
		Assert.Equal("61.5 30.5 92.25", Shown("DisplaySector1") + " " + Shown("DisplaySector2") + " " + Shown("DisplayTotal"));

		Selectgamemode.gamemode = "2up";
		Program.Open("carselect");
		Assert.Equal("95.75", Shown("Displaybest2up"));
	}

	static string Shown(string reader)
	{
		// The Qualifier and Dodjaroo panels both carry DisplaySector1 readers; requiring an active
		// hierarchy picks the one on the shown panel.
		GameObject host = SceneManager.objects.Find(o => o.name == reader && o.activeInHierarchy);
		host.SendMessage("OnGUI");
		return host.GetComponent<GUIText>().text;
	}

	[Fact]
	public void GarageBrowsesWithinCarsunlockedAndTwentyTwoAndExitSavesTheCar()
	{
		// Both are 21: the asserts expect the second right press to stop at 22 and the second left
		// press to stop at 21.
		PlayerPrefs.SetInt("carselectnumber", 21);
		PlayerPrefs.SetInt("carsunlocked", 21);
		carselectGarage garage = Run<carselectGarage>();
		Assert.Equal("holdenvfgarage", Car());
		garage.RightButton();
		garage.RightButton();
		Assert.Equal((22, "fordfgxgarage"), (carselectGarage.carselectnumber, Car()));
		garage.LeftButton();
		garage.LeftButton();
		Assert.Equal(21, carselectGarage.carselectnumber);

		garage.exitgarage();
		Assert.Equal("carselect", SceneManager.requested);
		Assert.Equal("holdenvf", PlayerPrefs.GetString("carselect"));
	}
}
