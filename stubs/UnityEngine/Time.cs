// Stand-in for the Unity engine (headless): Time advances by one fixed step a frame, so runs repeat; realtimeSinceStartup is the clock.
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch s_clock = Stopwatch.StartNew();
		static float s_timeScale = 1f;

		public static int frameCount { get; private set; }

		static double s_time;

		static double s_unscaledTime;

		public static float time
		{
			get { return (float)s_time; }
		}

		public static float unscaledTime
		{
			get { return (float)s_unscaledTime; }
		}

		public static float unscaledDeltaTime
		{
			get { return 1f / Player.FrameRate; }
		}

		public static float deltaTime
		{
			get { return unscaledDeltaTime * s_timeScale; }
		}

		public static float timeScale
		{
			get { return s_timeScale; }
			set { s_timeScale = value; }
		}

		public static float realtimeSinceStartup
		{
			get { return (float)s_clock.Elapsed.TotalSeconds; }
		}

		internal static void Advance()
		{
			frameCount++;
			s_time += (double)s_timeScale / Player.FrameRate;
			s_unscaledTime += 1.0 / Player.FrameRate;
		}
	}
}
