using UnityEngine;
using UnityEngine.UI;

namespace KGLogView
{
	public class LogPopup : MonoBehaviour
	{
		public void SetPopLevel(int level)
		{
		}

		public int GetPopLevel()
		{
			return default(int);
		}

		private void Awake()
		{
		}

		/// <summary>
		/// Parameters match Application.LogCallback, so this can be registered with
		/// Application.logMessageReceived.
		/// </summary>
		private void OnLogHandle(string condiction, string stackTrace, LogType logType)
		{
		}

		private int GetLevelNum(LogType level)
		{
			return default(int);
		}

		public IngameLogsViewer ingameLogsViewer;

		public ShowPlane showPlane;

		private int popopLevel;

		private int showingLevel;
	}
}
