// Stand-in for the Unity engine (headless): Screen, a fixed window with no display behind it.
namespace UnityEngine
{
	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;

		public static int height { get; private set; } = 720;

		public static bool fullScreen { get; set; }

		public static Resolution currentResolution
		{
			get { return new Resolution { width = width, height = height }; }
		}

		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

		/// <summary>Set by a try or a test, as a device reports its turn.</summary>
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;

		static Rect? s_safeArea;

		/// <summary>The whole screen unless a try or a test sets one, as a notched device reports.</summary>
		public static Rect safeArea
		{
			get { return s_safeArea ?? new Rect(0f, 0f, width, height); }
			set { s_safeArea = value; }
		}

		public static float brightness { get; set; } = 1f;

		public static Resolution[] resolutions
		{
			get { return new Resolution[] { new Resolution() }; }
		}

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}
}
