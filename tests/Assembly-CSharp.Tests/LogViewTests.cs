using System.IO;
using System.Linq;
using KGLogView;
using UnityEngine;
using Xunit;

/// <summary>
/// The in-game log viewer, switched on from Lua through DebugModule: it keeps what the game logs,
/// and its buttons take the mouse's clicks.
/// </summary>
public class LogViewTests
{
	static string[] Shown(IngameLogsViewer viewer)
	{
		return viewer.content.GetComponentsInChildren<LogSlotILV>(true).Where(s => s.gameObject.activeSelf).Select(s => s.content.text).ToArray();
	}

	/// <summary>A mouse click on the button, put apart for it: the prefab form places every object at the view's centre.</summary>
	static void Click(Transform view, string path)
	{
		RectTransform button = (RectTransform)view.Find(path);
		Vector2 at = button.anchoredPosition;
		button.anchoredPosition = new Vector2(-500f, 0f);
		TestGame.Press(new Vector2(140f, 360f));
		button.anchoredPosition = at;
	}

	[Fact]
	public void LinesShowByLevelAnErrorPopsItUpSaveWritesAndClearEmpties()
	{
		TestGame.Boot();
		LuaModule.luaEnv.DoString("CS.DebugModule.SwitchLogView(true)");
		Assert.True(DebugModule.LogViewExist());
		GameObject view = GameObject.Find("LogView(Clone)");
		IngameLogsViewer viewer = view.GetComponent<IngameLogsViewer>();
		ShowPlane plane = view.GetComponent<ShowPlane>();
		try
		{
			Debug.Log("log view: a line");
			Debug.Log("log view: a line");
			Debug.LogWarning("log view: a warning");
			Player.Frame();
			Assert.False(plane.IsShow);
			Assert.Equal(new[] { "log view: a line", "log view: a warning" }, Shown(viewer).Where(t => t.StartsWith("log view")));
			Assert.Equal("2", viewer.content.GetComponentsInChildren<LogSlotILV>(true).First(s => s.content.text == "log view: a line").counter.text);

			Debug.LogError("log view: an error");
			Assert.True(plane.IsShow);
			Assert.True(plane.plane.activeSelf);
			Player.Frame();
			Assert.Contains("log view: an error", Shown(viewer));

			// The settings step the shown level: warnings and errors, then errors only.
			Click(view.transform, "Plane/Setting/LogLevelBtn");
			Assert.Equal(new[] { "log view: a warning", "log view: an error" }, Shown(viewer).Where(t => t.StartsWith("log view")));
			Click(view.transform, "Plane/Setting/LogLevelBtn");
			Assert.Equal(new[] { "log view: an error" }, Shown(viewer).Where(t => t.StartsWith("log view")));

			Click(view.transform, "Plane/Setting/LogSaveFileBtn");
			Debug.Log("log view: after save");
			Player.Frame();
			string saved = File.ReadAllText(viewer.LogFilePath);
			Assert.Contains("[Log] log view: a line", saved);
			Assert.Contains("[Error] log view: an error", saved);
			Assert.Contains("[Log] log view: after save", saved);

			Click(view.transform, "Plane/ClearBtn");
			Assert.Empty(Shown(viewer));
			Assert.Empty(viewer.Lines);
		}
		finally
		{
			Input.SetMouse(Vector3.zero, false);
			LuaModule.luaEnv.DoString("CS.DebugModule.SwitchLogView(false)");
			Player.Frame();
			foreach (string key in new[] { "EnableLog", "EnableUpload", "LogLevel", "PopupLevel" })
				PlayerPrefs.DeleteKey("KGLogView." + key);
		}
		Assert.False(DebugModule.LogViewExist());
	}
}
