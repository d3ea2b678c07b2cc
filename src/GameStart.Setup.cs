#region [0] updatestruct
using System.IO;
using UnityEngine;
#endregion

#region [0] updatestruct
	#region class GameStart : MonoBehaviour
public partial class GameStart : MonoBehaviour
{
	#region void _SetMobileUI()
	/// <summary>
	/// A phone or tablet keeps its screen on while the game runs.
	/// </summary>
	void _SetMobileUI()
	{
		if (!Application.isMobilePlatform)
			return;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	#endregion

	#region void InitResolution()
	void InitResolution()
	{
		Application.targetFrameRate = 30;
		if (!Application.isMobilePlatform)
			Screen.SetResolution(1280, 720, false);
	}
	#endregion

	#region void _InitLog()
	/// <summary>
	/// Every log line also goes to a file under persistentDataPath, started anew each run.
	/// </summary>
	void _InitLog()
	{
		string path = Path.Combine(Application.persistentDataPath, "game.log");
		File.WriteAllText(path, "");
		Application.logMessageReceived += (condition, stackTrace, type) =>
			File.AppendAllText(path, "[" + type + "] " + condition + "\n" + (type == LogType.Log ? "" : stackTrace));
	}
	#endregion
}
	#endregion
#endregion
