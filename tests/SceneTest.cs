using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// PlayerPrefs, the open scene and the scripts' static fields are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new player in an empty scene on the stand-in 1920x1080 device.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		// The options scene has no script of this project: opening it empties the scene.
		Program.Open("options");
		Application.quitRequested = false;
		Screen.SetResolution(1920, 1080, true);
		QualitySettings.SetQualityLevel(0, true);
		Selectgamemode.gamemode = "Enduro";
		Selectgamemode.trackselected = "spa";
	}

	/// <summary>
	/// Builds the objects that the script's fields need, as the example's scenes do.
	/// </summary>
	protected static T Make<T>() where T : MonoBehaviour
	{
		return (T)Program.Add(typeof(T));
	}

	protected static T Run<T>() where T : MonoBehaviour
	{
		T script = Make<T>();
		script.gameObject.SendMessage("Awake");
		script.gameObject.SendMessage("Start");
		return script;
	}

	protected static string Car()
	{
		return Assert.Single(GameObject.FindGameObjectsWithTag("Car")).name;
	}
}
