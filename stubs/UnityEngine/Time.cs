// Stand-in for the Unity engine: Time, the frame clock the Host advances.
namespace UnityEngine
{
	/// <summary>
	/// Frame clock: each Host frame adds deltaTime (1/60 s times timeScale). Inside a fixed step
	/// deltaTime is fixedDeltaTime and time is fixedTime, as in Unity.
	/// </summary>
	public static class Time
	{
		internal static double timeExact;
		private static double s_fixedTime;
		private static float s_deltaTime;
		private static bool s_inFixedStep;

		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static int frameCount { get; private set; }

		public static float deltaTime { get { return s_inFixedStep ? fixedDeltaTime : s_deltaTime; } }
		public static float time { get { return (float)(s_inFixedStep ? s_fixedTime : timeExact); } }

		internal static void BeginFrame(float unscaledDelta)
		{
			frameCount++;
			s_deltaTime = unscaledDelta * timeScale;
			timeExact += s_deltaTime;
		}

		internal static void BeginFixedStep()
		{
			s_inFixedStep = true;
			s_fixedTime += fixedDeltaTime;
		}

		internal static void EndFixedStep() { s_inFixedStep = false; }

		internal static void Reset()
		{
			timeExact = s_fixedTime = 0;
			s_deltaTime = 0f;
			s_inFixedStep = false;
			frameCount = 0;
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
		}
	}
}
