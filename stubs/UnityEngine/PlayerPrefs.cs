// Stand-in for the engine's stored settings: typed values that Save writes to a file in the
// user's config folder, read back by the next run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GamePlay", "prefs.txt");
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs => prefs ??= Read();

		// Points the settings at another file, as tests do, and reads it anew.
		public static void Open(string path) => (file, prefs) = (path, null);

		// A missing key, or one of another type, reads as the type's default.
		static T Get<T>(string key, T none) => Prefs.TryGetValue(key, out object value) && value is T t ? t : none;

		public static string GetString(string key) => Get(key, "");

		public static float GetFloat(string key) => Get(key, 0f);

		public static int GetInt(string key) => Get(key, 0);

		public static void SetString(string key, string value) => Prefs[key] = value;

		public static void SetFloat(string key, float value) => Prefs[key] = value;

		public static void SetInt(string key, int value) => Prefs[key] = value;

		// One line a key: name, tab, type letter and value.
		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllLines(file, Prefs.Select(p => p.Key + "\t" + p.Value switch
			{
				int i => "i" + i,
				float f => "f" + f.ToString("R", CultureInfo.InvariantCulture),
				_ => "s" + p.Value
			}));
		}

		static Dictionary<string, object> Read()
		{
			var read = new Dictionary<string, object>();
			if (File.Exists(file))
				foreach (string[] line in File.ReadAllLines(file).Select(l => l.Split('\t', 2)))
				{
					string value = line[1].Substring(1);
					read[line[0]] = line[1][0] switch
					{
						'i' => int.Parse(value),
						'f' => float.Parse(value, CultureInfo.InvariantCulture),
						_ => value
					};
				}
			return read;
		}
	}
}
