// Stand-in for the Unity engine: QualitySettings, the chosen graphics quality level.
namespace UnityEngine
{
	/// <summary>Three quality levels, "Low", "Medium" and "High"; the highest is chosen at the start.</summary>
	public static class QualitySettings
	{
		private static readonly string[] s_names = { "Low", "Medium", "High" };
		private static int s_level = s_names.Length - 1;

		public static string[] names { get { return (string[])s_names.Clone(); } }

		public static int GetQualityLevel() { return s_level; }

		public static void SetQualityLevel(int index, bool applyExpensiveChanges = true)
		{
			s_level = Mathf.Clamp(index, 0, s_names.Length - 1);
		}

		internal static void Reset() { s_level = s_names.Length - 1; }
	}
}
