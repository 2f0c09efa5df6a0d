// Stand-in for the Unity engine: Debug, logging to standard output.
using System;

namespace UnityEngine
{
	/// <summary>Writes log lines to standard output; warnings and errors are prefixed "Warning: " and "Error: ".</summary>
	public static class Debug
	{
		public static bool isDebugBuild { get { return true; } }

		public static void Log(object message) { Console.WriteLine(Text(message)); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + Text(message)); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + Text(message)); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { Messages.Report(exception); }
		public static void LogException(Exception exception, Object context) { LogException(exception); }

		public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
		public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
		public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }

		public static void Assert(bool condition) { Assert(condition, "Assertion failed"); }

		public static void Assert(bool condition, object message)
		{
			if (!condition)
			{
				LogError(message);
			}
		}

		/// <summary>Editor gizmo lines: nothing is drawn.</summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0f, bool depthTest = true) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration = 0f, bool depthTest = true) { }

		private static string Text(object message) { return message == null ? "Null" : message.ToString(); }
	}
}
