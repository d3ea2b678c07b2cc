using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One client per data folder: WindowsWndHelp's lock, taken after the first scene and released at quit.
/// </summary>
public class ClientLockTests
{
	public ClientLockTests()
	{
		TestGame.Boot();
	}

	/// <summary>Starts the built program on the test game's data folder and gives what it printed.</summary>
	static string StartSecondClient()
	{
		ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Assembly-CSharp.dll") + "\" --frames 10");
		info.Environment["UNITY_DATA_PATH"] = TestGame.DataPath;
		info.RedirectStandardOutput = true;
		using (Process process = Process.Start(info))
		{
			string output = process.StandardOutput.ReadToEnd();
			Assert.True(process.WaitForExit(60000));
			return output;
		}
	}

	[Fact]
	public void SecondClientRefusedUntilTheFirstQuits()
	{
		string refused = StartSecondClient();
		Assert.Contains("another client is running", refused);
		Assert.DoesNotContain("GameClient: init finished", refused);

		try
		{
			Application.Quit();
			string started = StartSecondClient();
			Assert.Contains("GameClient: init finished", started);
		}
		finally
		{
			Assert.True(WindowsWndHelp.TryLockMutiClient());
		}
	}
}
