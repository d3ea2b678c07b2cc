/*
 * Checks the rules ClassPool and ComponentPool share. PreSpawn fills only up to nMaxCount. Spawn
 * hands back the most recently returned item first and builds a new one when none is left. Despawn
 * keeps at most nMaxCount items, calling OnRecycle only for those it keeps.
 */
using UnityEngine;
using Xunit;

public class PoolTests
{
	[Fact]
	public void ClassPoolPrefillsReusesTheLatestReturnedAndKeepsAtMostItsMax()
	{
		ClassPool<object> pool = new ClassPool<object> { nMaxCount = 2 };
		int built = 0, recycled = 0;
		pool.OnConstruct += o => built++;
		pool.OnRecycle = o => recycled++;

		// Asked for 3 with a max of 2, PreSpawn builds 2, so the third Spawn has to build one
		// more.
		pool.PreSpawn(3);
		Assert.Equal(2, built);
		object a = pool.Spawn(), b = pool.Spawn(), c = pool.Spawn();
		Assert.Equal(3, built);

		pool.Despawn(a);
		pool.Despawn(b);
		pool.Despawn(c);
		Assert.Equal(2, recycled);
		Assert.Same(b, pool.Spawn());
		Assert.Same(a, pool.Spawn());
		pool.Spawn();
		Assert.Equal(4, built);
	}

	[Fact]
	public void ComponentPoolSpawnsFromItsPrefabAndParksReturnsUnderItsRoot()
	{
		TestGame.Boot();
		ComponentPool<UICenterMsgAnimator> pool = new ComponentPool<UICenterMsgAnimator>("Test/PoolItem", "TestPool") { nMaxCount = 2 };
		int built = 0, recycled = 0;
		pool.OnConstruct += o => built++;
		pool.OnRecycle = o => recycled++;

		pool.PreSpawn(3);
		Assert.Equal(2, built);
		UICenterMsgAnimator a = pool.Spawn(), b = pool.Spawn(), c = pool.Spawn();
		Assert.Equal(3, built);
		Assert.True(a.gameObject.activeInHierarchy && c.gameObject.activeInHierarchy);
		Assert.Equal("TestPool", c.transform.parent.name);

		pool.Despawn(a);
		pool.Despawn(b);
		pool.Despawn(c);
		Player.Frame();
		Assert.Equal(2, recycled);
		Assert.False(a.gameObject.activeSelf);
		// The third return was over the max, so its object was destroyed, and a destroyed Unity
		// object converts to false.
		Assert.False(c);
		Assert.Same(b, pool.Spawn());
		Assert.True(b.gameObject.activeSelf);

		pool.Clear();
		Player.Frame();
		Assert.False(a);
	}
}
