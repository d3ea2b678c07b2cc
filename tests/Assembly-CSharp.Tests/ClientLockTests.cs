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

	[Fact]
	public void SecondClientRefusedUntilTheFirstQuits()
	{
		string refused = TestGame.RunProgram(TestGame.DataPath, 10);
		Assert.Contains("another client is running", refused);
		Assert.DoesNotContain("GameClient: init finished", refused);

		try
		{
			Application.Quit();
			string started = TestGame.RunProgram(TestGame.DataPath, 10);
			Assert.Contains("GameClient: init finished", started);
		}
		finally
		{
			Assert.True(WindowsWndHelp.TryLockMutiClient());
		}
	}
}
