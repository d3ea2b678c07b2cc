using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class KCoroutineTests
{
	readonly List<string> m_log = new List<string>();

	IEnumerator Inner()
	{
		m_log.Add("inner 1");
		yield return null;
		m_log.Add("inner 2");
	}

	IEnumerator Outer()
	{
		m_log.Add("outer 1");
		yield return Inner();
		m_log.Add("outer 2");
		yield return 5;
		m_log.Add("outer 3");
	}

	IEnumerator EveryFrame()
	{
		while (true)
		{
			m_log.Add("tick");
			yield return null;
		}
	}

	IEnumerator WithList()
	{
		m_log.Add("list start");
		yield return ((IEnumerable)new List<object> { Inner(), 5 }).GetEnumerator();
		m_log.Add("list end");
	}

	[Fact]
	public void UpdateRunsAStartedRoutineThroughItsYieldsAndDropsItWhenFinishedOrStopped()
	{
		TestGame.Boot();
		IEnumerator finished = Outer();
		IEnumerator stopped = Outer();
		KCoroutine.StartCoroutine(finished);
		KCoroutine.StartCoroutine(stopped);
		Assert.Empty(m_log);
		KCoroutine.StopCoroutine(stopped);

		// A null yield waits for the player's next frame, also in a nested routine; a plain yield
		// and a nested routine that runs out advance within the same call.
		Player.Frame();
		Assert.Equal(new[] { "outer 1", "inner 1" }, m_log);
		Assert.True(KCoroutine.IsExist(finished));
		Player.Frame();
		Assert.Equal(new[] { "outer 1", "inner 1", "inner 2", "outer 2", "outer 3" }, m_log);
		Assert.False(KCoroutine.IsExist(finished));
		Assert.False(KCoroutine.IsExist(stopped));

		// A routine that runs for good takes one step a frame.
		m_log.Clear();
		IEnumerator ticking = EveryFrame();
		KCoroutine.StartCoroutine(ticking);
		Player.RunFrames(3);
		KCoroutine.StopCoroutine(ticking);
		Assert.Equal(new[] { "tick", "tick", "tick" }, m_log);
	}

	[Fact]
	public void UpdateStepsAnArraysAndAListsEnumeratorThroughTheirItemsAndTheRoutinesAfterThem()
	{
		TestGame.Boot();
		// Their Current throws before the first step and after the last, where a C# iterator's answers.
		IEnumerator array = new object[] { Inner(), WithList() }.GetEnumerator();
		IEnumerator after = EveryFrame();
		KCoroutine.StartCoroutine(array);
		KCoroutine.StartCoroutine(after);

		Player.RunFrames(2);
		Assert.Equal(new[] { "inner 1", "tick", "inner 2", "list start", "inner 1", "tick" }, m_log);
		Assert.True(KCoroutine.IsExist(array));
		m_log.Clear();
		Player.Frame();
		KCoroutine.StopCoroutine(after);
		Assert.Equal(new[] { "inner 2", "list end", "tick" }, m_log);
		Assert.False(KCoroutine.IsExist(array));
	}
}
