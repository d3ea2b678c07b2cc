/*
 * Opens the log panel when an incoming log message's level reaches the threshold, which starts at
 * the error level and can be set later.
 */
using UnityEngine;
using UnityEngine.UI;

namespace KGLogView
{
	public class LogPopup : MonoBehaviour
	{
		public void SetPopLevel(int level)
		{
			popopLevel = level;
		}

		public int GetPopLevel()
		{
			return popopLevel;
		}

		private void Awake()
		{
			// Errors until the settings give their level.
			popopLevel = GetLevelNum(LogType.Error);
			Application.logMessageReceived += OnLogHandle;
		}

		private void OnDestroy()
		{
			// Unsubscribing stops calls into a destroyed component.
			Application.logMessageReceived -= OnLogHandle;
		}

		private void OnLogHandle(string condiction, string stackTrace, LogType logType)
		{
			int level = GetLevelNum(logType);
			// The IsShow check keeps a panel that is already open from being toggled shut.
			if (level >= popopLevel && !showPlane.IsShow)
			{
				showingLevel = level;
				showPlane.PlaneController();
			}
		}

		private int GetLevelNum(LogType level)
		{
			return IngameLogsViewer.GetLevel(level);
		}

		public IngameLogsViewer ingameLogsViewer;

		public ShowPlane showPlane;

		private int popopLevel;

		private int showingLevel;
	}
}
