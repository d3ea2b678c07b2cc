/*
 * Reuses instances of T so callers can take objects back out instead of building new ones. Spawn
 * returns the most recently returned object, or constructs one and raises OnConstruct when the
 * pool is empty. Despawn adds objects at the tail, and a hash set mirrors the list so one object
 * is never stored twice. Adjust2MinCount and Adjust trim from the head, where the oldest returns
 * sit.
 */
using System;
using System.Collections.Generic;

public class ClassPool<T> where T : new()
{
	public event ClassPool<T>.Handler OnConstruct;

	private LinkedList<T> m_recycleResources = new LinkedList<T>();

	private HashSet<T> m_recycleFlag = new HashSet<T>();

	public int Capacity;

	public T Spawn()
	{
		++this.nLoadNum;
		T t;
		if (this.m_recycleResources.Count == 0)
		{
			t = Activator.CreateInstance<T>();
			if (this.OnConstruct != null)
			{
				this.OnConstruct(t);
			}
		}
		else
		{
			// Taking from the tail makes the pool last-in first-out.
			LinkedListNode<T> last = this.m_recycleResources.Last;
			t = last.Value;
			// Clearing the flag keeps the set matching the list, so a later Despawn of this object
			// is accepted again.
			this.m_recycleFlag.Remove(t);
			this.m_recycleResources.Remove(last);
		}
		return t;
	}

	public void PreSpawn(int nCount)
	{
		this.bPreSpawn = true;
		// Past nMaxCount Despawn drops objects, so without this bound the count could never reach
		// nCount. All are taken before any goes back, as Spawn would hand the last one out again.
		List<T> spawned = new List<T>();
		while (this.m_recycleResources.Count + spawned.Count < nCount && this.m_recycleResources.Count + spawned.Count < this.nMaxCount)
		{
			spawned.Add(this.Spawn());
		}
		spawned.ForEach(this.Despawn);
		this.bPreSpawn = false;
	}

	public void Despawn(T obj)
	{
		--this.nLoadNum;
		// With nMaxCount 4 and 4 pooled, Count + 1 = 5 > 4, so the object is not stored.
		if (this.m_recycleResources.Count + 1 > this.nMaxCount)
		{
			return;
		}
		if (obj == null)
		{
			return;
		}
		// Rejects an object already pooled, so a double Despawn cannot make two Spawn calls return
		// one instance.
		if (this.m_recycleFlag.Contains(obj))
		{
			return;
		}
		// OnRecycle is skipped while PreSpawn fills the pool.
		if (!this.bPreSpawn && this.OnRecycle != null)
		{
			this.OnRecycle(obj);
		}
		this.m_recycleResources.AddLast(obj);
		this.m_recycleFlag.Add(obj);
	}

	public void Clear()
	{
		this.m_recycleResources.Clear();
		if (this.m_recycleFlag != null)
		{
			this.m_recycleFlag.Clear();
		}
	}

	public void Adjust2MinCount()
	{
		if (this.m_recycleResources.Count > this.nMinCount)
		{
			// With 7 pooled and nMinCount 3, the 4 oldest are removed.
			int excess = this.m_recycleResources.Count - this.nMinCount;
			for (int i = 0; i < excess; i++)
			{
				LinkedListNode<T> first = this.m_recycleResources.First;
				this.m_recycleResources.RemoveFirst();
				this.m_recycleFlag.Remove(first.Value);
			}
		}
	}

	public void Adjust()
	{
		if (this.m_recycleResources.Count > this.nMaxCount)
		{
			// Removes half from the oldest end: 10 pooled with nMaxCount 8 removes 5. It stops
			// early once TimeUtil.PreciseTime has moved more than 0.5 since the start.
			int dropCount = this.m_recycleResources.Count / 2;
			float preciseTime = TimeUtil.PreciseTime;
			for (int i = 0; i < dropCount; i++)
			{
				LinkedListNode<T> first = this.m_recycleResources.First;
				this.m_recycleResources.RemoveFirst();
				this.m_recycleFlag.Remove(first.Value);
				if (TimeUtil.PreciseTime - preciseTime > 0.5f)
				{
					break;
				}
			}
		}
	}

	public int nMinCount;

	public int nMaxCount;

	private int nLoadNum;

	private ClassPool<T>.Handler qq;

	public ClassPool<T>.Handler OnRecycle;

	private bool bPreSpawn;

	public delegate void Handler(T obj);
}
