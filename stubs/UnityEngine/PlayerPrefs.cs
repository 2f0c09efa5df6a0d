// Stand-in for the Unity engine: PlayerPrefs, saved settings (kept in memory).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Key-value settings in memory. A value read as another type gives the default, as in Unity.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { s_values[key] = value; }
		public static void SetFloat(string key, float value) { s_values[key] = value; }
		public static void SetString(string key, string value) { s_values[key] = value; }

		public static int GetInt(string key, int defaultValue) { return s_values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue) { return s_values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static string GetString(string key, string defaultValue) { return s_values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }

		public static void DeleteAll() { s_values.Clear(); }
	}
}
