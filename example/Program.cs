// The start: a short console program that plays the engine's part for the scripts. It opens a
// scene, builds its objects, calls the scripts' lifecycle, feeds them one command a line from
// standard input and prints the screen after each.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	static readonly Type[] fieldtypes = { typeof(GameObject), typeof(Transform), typeof(GUITexture), typeof(Text), typeof(Light) };
	static readonly string[] hidden = { "loading", "loadingscreen", "PurchaseFullVersion", "Qualifiertimes", "Endurotimes", "best2uptimes", "Dodjarootimes" };
	static readonly Type[] sectorreaders = { typeof(DisplaySector1), typeof(DisplaySector2), typeof(DisplayTotal) };
	static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	static string scene;

	public static void Main(string[] args)
	{
		Open(args.Length > 0 ? args[0] : "title");
		Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Run(line);
			if (Application.quitRequested)
				break;
			if (SceneManager.requested != null)
				Open(SceneManager.requested);
			Frame();
		}
		// As the engine does on quitting.
		PlayerPrefs.Save();
		if (Application.quitRequested)
			Console.WriteLine("quit");
	}

	/// <summary>
	/// Destroys the old scene, builds the named one, then runs Awake and Start on every script.
	/// </summary>
	public static void Open(string name)
	{
		SceneManager.requested = null;
		foreach (GameObject old in SceneManager.objects.ToArray())
			UnityEngine.Object.Destroy(old);
		scripts.Clear();
		scene = name;
		switch (name)
		{
		case "title":
			Add(typeof(k));
			break;
		case "gamemode":
			Add(typeof(Selectgamemode));
			break;
		case "carselect":
			carselect select = (carselect)Add(typeof(carselect));
			Reader(typeof(Showcrownsneeded), select.showcrownsneeded);
			Readers(select.Qualifiertimes, sectorreaders);
			Readers(select.Dodjarootimes, sectorreaders);
			Readers(select.Endurotimes, typeof(Showendurolaps), typeof(Showendurolaps2));
			Readers(select.best2uptimes, typeof(Displaybest2up));
			break;
		case "Garage":
			Add(typeof(carselectGarage));
			break;
		case "options":
			break;
		default:
			Add(typeof(carloader));
			Add(typeof(Shadowswitch));
			Reader(typeof(Showcrownsearned), null);
			break;
		}
		Call("Awake");
		Call("Start");
	}

	/// <summary>
	/// Puts a script on a new object named after it (or on host), and gives each of its public
	/// GameObject, Transform, GUITexture, Text or Light fields a new object named after the field.
	/// Each button gets its own area on the screen.
	/// </summary>
	public static MonoBehaviour Add(Type type, GameObject host = null)
	{
		MonoBehaviour script = (MonoBehaviour)(host ?? new GameObject(type.Name)).AddComponent(type);
		scripts.Add(script);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => fieldtypes.Contains(f.FieldType)))
		{
			GameObject part = new GameObject(field.Name);
			part.SetActive(!hidden.Contains(field.Name));
			Component component = field.FieldType == typeof(GameObject) ? null : field.FieldType == typeof(Transform) ? part.transform : part.AddComponent(field.FieldType);
			if (component is GUITexture)
				((GUITexture)component).pixelInset = new Rect(100 * SceneManager.objects.Count, 0, 100, 100);
			if (component is Light)
				((Light)component).shadows = LightShadows.Soft;
			field.SetValue(script, (object)component ?? part);
		}
		return script;
	}

	static void Reader(Type type, GameObject host)
	{
		Add(type, host).gameObject.AddComponent<GUIText>();
	}

	static void Readers(GameObject panel, params Type[] types)
	{
		foreach (Type type in types)
		{
			GameObject host = new GameObject(type.Name);
			host.transform.parent = panel.transform;
			Reader(type, host);
		}
	}

	static void Call(string method, bool activeonly = false)
	{
		foreach (GameObject host in scripts.Select(s => s.gameObject).Distinct().ToArray())
			if (!activeonly || host.activeInHierarchy)
				host.SendMessage(method);
	}

	/// <summary>
	/// One frame with a touch beginning on the middle of the button.
	/// </summary>
	public static void Tap(GUITexture button)
	{
		Rect area = button.pixelInset;
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(area.x + area.width / 2, area.y + area.height / 2) } };
		Call("Update");
		Input.touches = new Touch[0];
	}

	static void Run(string line)
	{
		string[] words = line.Trim().Split(' ');
		string name = words.Length == 2 ? words[1] : "";
		switch (words[0])
		{
		case "press":
			foreach (MonoBehaviour script in scripts)
			{
				MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (method != null)
				{
					method.Invoke(script, null);
					return;
				}
			}
			Console.WriteLine("no button " + name + " in " + scene);
			return;
		case "touch":
			GUITexture button = scripts.Select(s => s.GetType().GetField(name)?.GetValue(s) as GUITexture).FirstOrDefault(b => b != null);
			if (button == null)
				Console.WriteLine("no touch button " + name + " in " + scene);
			else
				Tap(button);
			return;
		case "add":
			Type type = typeof(k).Assembly.GetType(name);
			if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
				Console.WriteLine("no script " + name);
			else
			{
				GameObject host = Add(type).gameObject;
				host.SendMessage("Awake");
				host.SendMessage("Start");
			}
			return;
		}
		Console.WriteLine("unknown command: " + line + " (press METHOD, touch NAME or add SCRIPT)");
	}

	/// <summary>
	/// Runs OnGUI on the scripts of active objects and prints every active object under its parent.
	/// </summary>
	static void Frame()
	{
		Call("OnGUI", true);
		Console.WriteLine("== " + scene + " screen " + Screen.width + "x" + Screen.height + " quality " + QualitySettings.GetQualityLevel());
		foreach (GameObject root in SceneManager.objects.Where(o => o.transform.parent == null))
			Print(root.transform, "");
	}

	static void Print(Transform part, string indent)
	{
		if (!part.gameObject.activeSelf)
			return;
		GUIText guitext = part.GetComponent<GUIText>();
		Text text = part.GetComponent<Text>();
		Light light = part.GetComponent<Light>();
		Console.WriteLine(indent + part.gameObject.name
			+ (guitext != null ? " \"" + guitext.text + "\"" : "")
			+ (text != null ? " \"" + text.text + "\"" : "")
			+ (light != null ? " shadows=" + light.shadows : ""));
		foreach (Transform child in part)
			Print(child, indent + "  ");
	}
}
