// Stand-in for the Unity engine: Debug, logging to standard output.
using System;

namespace UnityEngine
{
	/// <summary>Writes log lines to standard output; warnings and errors are prefixed "Warning: " and "Error: ".</summary>
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(Text(message)); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + Text(message)); }
		public static void LogError(object message) { Console.WriteLine("Error: " + Text(message)); }

		private static string Text(object message) { return message == null ? "Null" : message.ToString(); }
	}
}
