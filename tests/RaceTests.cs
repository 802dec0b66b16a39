/*
 * Tests of the race-scene scripts and one full run of the example's Program.Main. The stub
 * Resources.Load names its placeholder after the path and Instantiate copies that name, so Car()
 * reads back the car that was loaded.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class RaceTests : SceneTest
{
	[Fact]
	public void CarloaderPlacesTheChosenCarAtTheSpawnSpot()
	{
		carselect.cartoload = "mini";
		carloader loader = Make<carloader>();
		loader.spawnspot.transform.position = new Vector3(1, 2, 3);
		// The spawn spot is moved before Start, so the placed copy is expected at (1, 2, 3).
		loader.gameObject.SendMessage("Start");
		Vector3 at = GameObject.FindGameObjectWithTag("Car").transform.position;
		Assert.Equal("mini", Car());
		Assert.Equal((1f, 2f, 3f), (at.x, at.y, at.z));
	}

	[Theory]
	[InlineData(0, LightShadows.Hard)]
	[InlineData(1, LightShadows.None)]
	[InlineData(2, LightShadows.Soft)]
	public void ShadowswitchFollowsShadowstate(int state, LightShadows shadows)
	{
		PlayerPrefs.SetInt("Shadowstate", state);
		Assert.Equal(shadows, Run<Shadowswitch>().sun.shadows);
	}

	[Fact]
	public void ShowcrownsearnedShowsTheCrowns()
	{
		PlayerPrefs.SetInt("crowns", 42);
		GameObject host = Make<Showcrownsearned>().gameObject;
		host.AddComponent<GUIText>();
		host.SendMessage("OnGUI");
		Assert.Equal("42", host.GetComponent<GUIText>().text);
	}

	[Fact]
	public void UnlockintercepterLetsTheCarBrowserReachIndexZero()
	{
		Run<Unlockintercepter>();
		PlayerPrefs.SetInt("carselectnumber", 1);
		Program.Tap(Run<carselect>().leftbutton);
		Assert.Equal("interceptorbody", Car());
	}

	[Fact]
	public void ExamplePlaysFromTheTitleThroughTheMenusToTheRace()
	{
		TextWriter console = Console.Out;
		StringWriter screen = new StringWriter();
		// One command a line; Main opens each requested scene and stops when input runs out.
		Console.SetIn(new StringReader("press StartGame\npress LoadEnduro\npress Selectspa\ntouch drive\n"));
		Console.SetOut(screen);
		try
		{
			Program.Main(new string[0]);
		}
		finally
		{
			Console.SetOut(console);
		}
		// Everything from the last screen header on is the final frame.
		string last = screen.ToString().Substring(screen.ToString().LastIndexOf("== "));
		Assert.StartsWith("== Endurospa screen", last);
		// Matches a root object named cortina on its own line; removing CR handles Windows line
		// endings.
		Assert.Contains("\ncortina\n", last.Replace("\r", ""));
	}
}
