// A plain stand-in for the engine's saved settings. They are kept in memory, read at first use from
// PlayerPrefs.txt in the working folder and written back there by Save, one key=value line each.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> stored;

		static Dictionary<string, string> prefs
		{
			get
			{
				if (stored == null)
				{
					stored = new Dictionary<string, string>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
						{
							int split = line.IndexOf('=');
							if (split > 0)
								stored[line.Substring(0, split)] = line.Substring(split + 1);
						}
				}
				return stored;
			}
		}

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		/// <summary>
		/// A missing key, or one that holds no whole number, reads as 0.
		/// </summary>
		public static int GetInt(string key)
		{
			int value;
			int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
			return value;
		}

		public static float GetFloat(string key)
		{
			float value;
			float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
			return value;
		}

		public static string GetString(string key)
		{
			string value;
			return prefs.TryGetValue(key, out value) ? value : "";
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}

		public static void Save()
		{
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}
