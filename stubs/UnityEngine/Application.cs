// A plain stand-in for the engine's device, application and scene services, written from what the
// scripts, the example and the tests call. The device is a 1920x1080 screen until a script changes
// it; quitting and loading a scene are only recorded, and the host program acts on them.
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Screen
	{
		public static int width = 1920;
		public static int height = 1080;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class QualitySettings
	{
		static int level;

		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			level = index;
		}

		public static int GetQualityLevel()
		{
			return level;
		}
	}

	public static class Application
	{
		public static int targetFrameRate;

		/// <summary>
		/// Set by Quit; the example ends on it, and a test run goes on.
		/// </summary>
		public static bool quitRequested;

		public static void Quit()
		{
			quitRequested = true;
		}

		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name);
		}
	}

	public static class AudioListener
	{
		public static float volume;
	}

	public static class Resources
	{
		/// <summary>
		/// No models ship, so every load answers a blank placeholder car named after the path, with
		/// the tarp and headlight parts that the car screens look for. It joins no scene until it
		/// is instantiated.
		/// </summary>
		public static Object Load(string path)
		{
			GameObject car = new GameObject(path, false) { tag = "Car" };
			foreach (string part in new[] { "Tarp", "Headlight" })
				new GameObject(part, false) { tag = part }.transform.parent = car.transform;
			return car;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Every object of the open scene, children included.
		/// </summary>
		public static List<GameObject> objects = new List<GameObject>();

		/// <summary>
		/// The scene last asked for. As in the engine, the load takes effect after the calling
		/// script returns: the host program opens it.
		/// </summary>
		public static string requested;

		public static void LoadScene(string sceneName)
		{
			requested = sceneName;
		}
	}
}
