/*
 * Checks that booting leaves GameClient fully initialized at 100 percent, with a GameStart object
 * present.
 */
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void PlayerLoopBringsGameClientThroughItsInit()
	{
		TestGame.Boot();

		Assert.True(GameClient._InitFlag);
		Assert.Equal(100, GameClient._InitPercent);
		Assert.NotNull(GameClient._Instance);
		Assert.NotNull(Object.FindObjectOfType<GameStart>());
	}
}
