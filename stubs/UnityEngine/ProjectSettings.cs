// Stand-in for the Unity engine: ProjectSettings, the reader of the project's plain settings file.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Reads ProjectSettings/ProjectSettings.txt next to the assemblies (copied there from
	/// src/ProjectSettings). Lines are "key: value", for example "bundleVersion: 1.0" and
	/// "layer 8: Ground". Unity's built-in layers need no line.
	/// </summary>
	internal static class ProjectSettings
	{
		private static Dictionary<string, string> _values;

		private static readonly Dictionary<int, string> BuiltInLayers = new Dictionary<int, string>
		{
			{ 0, "Default" }, { 1, "TransparentFX" }, { 2, "Ignore Raycast" }, { 4, "Water" }, { 5, "UI" },
		};

		/// <summary>Value of a key, or null when the file has none.</summary>
		internal static string Get(string key)
		{
			Load();
			return _values.TryGetValue(key, out string value) ? value : null;
		}

		/// <summary>Name of layer 0..31: built in, from "layer n: Name", or "".</summary>
		internal static string LayerName(int layer)
		{
			if (layer < 0 || layer > 31)
				return "";
			if (BuiltInLayers.TryGetValue(layer, out string name))
				return name;
			return Get("layer " + layer) ?? "";
		}

		private static void Load()
		{
			if (_values != null)
				return;
			var values = new Dictionary<string, string>();
			string path = Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "ProjectSettings.txt");
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					int colon = line.IndexOf(':');
					if (colon <= 0 || line.TrimStart().StartsWith("#"))
						continue;
					values[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
				}
			}
			_values = values;
		}
	}
}
