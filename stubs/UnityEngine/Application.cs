// Stand-in for the Unity engine (headless): Application, with its data folders on this machine under one setting, UNITY_DATA_PATH.
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16,
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;

		public static event LogCallback logMessageReceivedThreaded;

		internal static void RaiseLog(string condition, string stackTrace, LogType type)
		{
			logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
			logMessageReceived?.Invoke(condition, stackTrace, type);
		}

		/// <summary>The player's data folder: the setting UNITY_DATA_PATH, else PlayerData beside the program.</summary>
		public static string dataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
				return string.IsNullOrEmpty(path) ? Path.Combine(AppContext.BaseDirectory, "PlayerData") : path;
			}
		}

		public static string streamingAssetsPath
		{
			get { return Folder("StreamingAssets"); }
		}

		public static string unityVersion
		{
			get { return "2021.3.0f1"; }
		}

		public static string persistentDataPath
		{
			get { return Folder("Persistent"); }
		}

		static string Folder(string name)
		{
			string path = Path.Combine(dataPath, name);
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>LinuxPlayer, or the platform the setting UNITY_PLATFORM names, so a try can run a platform's branches.</summary>
		public static RuntimePlatform platform
		{
			get { return Enum.TryParse(Environment.GetEnvironmentVariable("UNITY_PLATFORM"), out RuntimePlatform p) ? p : RuntimePlatform.LinuxPlayer; }
		}

		public static string absoluteURL
		{
			get { return ""; }
		}

		public static bool isMobilePlatform
		{
			get { return false; }
		}

		public static bool isPlaying
		{
			get { return true; }
		}

		public static int targetFrameRate { get; set; } = -1;

		/// <summary>Asked on Quit; any handler answering false keeps the player running.</summary>
		public static event Func<bool> wantsToQuit;

		/// <summary>Headless, no browser opens: the address is logged.</summary>
		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL: " + url);
		}

		public static void Quit()
		{
			if (wantsToQuit != null)
				foreach (Func<bool> handler in wantsToQuit.GetInvocationList())
					if (!handler())
						return;
			Player.s_quitRequested = true;
		}
	}
}
