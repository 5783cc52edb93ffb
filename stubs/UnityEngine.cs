// Stand-in for the Unity engine, which is not rebuilt here: only what the scripts use.
// MonoBehaviour and Transform are empty; PlayerPrefs keeps ints and strings by key in memory,
// loads them from PlayerPrefs.json in the current folder on first use and writes that file in Save().
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public class Transform
	{
	}

	public static class PlayerPrefs
	{
		private static string FILE = "PlayerPrefs.json";
		private static Dictionary<string, object> values;

		private static Dictionary<string, object> load()
		{
			if (values == null)
			{
				values = new Dictionary<string, object>();
				if (File.Exists(FILE))
				{
					foreach (var pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FILE)))
					{
						values[pair.Key] = pair.Value.ValueKind == JsonValueKind.Number ? pair.Value.GetInt32() : pair.Value.GetString();
					}
				}
			}
			return values;
		}

		//A key of the other type reads as the caller's default, as in the engine
		public static int GetInt(string key, int defaultValue)
		{
			return load().TryGetValue(key, out object value) && value is int number ? number : defaultValue;
		}

		public static string GetString(string key, string defaultValue)
		{
			return load().TryGetValue(key, out object value) && value is string text ? text : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			load()[key] = value;
		}

		public static void SetString(string key, string value)
		{
			load()[key] = value;
		}

		public static void DeleteAll()
		{
			load().Clear();
		}

		public static void Save()
		{
			File.WriteAllText(FILE, JsonSerializer.Serialize(load()));
		}
	}
}
