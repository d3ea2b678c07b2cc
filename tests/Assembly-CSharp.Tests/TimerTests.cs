/*
 * Checks that TimerModule runs a counted timer on its interval, carrying the remainder from frame
 * to frame, runs a count-0 timer without end, and stops a timer once it is removed.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TimerTests
{
	[Fact]
	public void TimerFiresOnItsIntervalRepeatsItsCountAndStopsWhenRemoved()
	{
		TestGame.Boot();
		int start = Time.frameCount;
		List<int> fired = new List<int>();
		int endless = 0;
		// 0.11 s is 3.3 frames of 1/30 s: due on frames 4, 7 and 10, each keeping the remainder.
		TimerModule.AddTimer(0.11f, 3, () => fired.Add(Time.frameCount - start));
		// A count of 0 keeps firing until the timer is removed.
		int id = TimerModule.AddTimer(0.05f, 0, () => endless++);

		Player.RunFrames(20);
		Assert.Equal(new[] { 4, 7, 10 }, fired);
		Assert.True(endless > 10);

		TimerModule.RemoveTimer(id);
		int before = endless;
		Player.RunFrames(5);
		Assert.Equal(before, endless);
	}
}
