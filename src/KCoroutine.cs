using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// Stepped by a per-frame Update. A routine is dropped once its MoveNext returns false.
/// </summary>
public static class KCoroutine
{
	private static List<IEnumerator> list = new List<IEnumerator>();

	private static List<IEnumerator> listTraversal = new List<IEnumerator>();

	// The nested routine that each routine's last step yielded and that still has steps. Kept here,
	// as an array's or a List's enumerator throws on Current before its first step and after its
	// last; weakly, so a stopped routine goes with its nested ones.
	private static ConditionalWeakTable<IEnumerator, IEnumerator> waiting = new ConditionalWeakTable<IEnumerator, IEnumerator>();

	public static void StartCoroutine(IEnumerator iter)
	{
		list.Add(iter);
	}

	public static void StopCoroutine(IEnumerator iter)
	{
		list.Remove(iter);
	}

	public static bool IsExist(IEnumerator Iter)
	{
		return list.Contains(Iter);
	}

	public static void Update()
	{
		// Iterates over a snapshot, so StopCoroutine can change list during the loop without
		// breaking foreach.
		listTraversal.AddRange(list);
		foreach (IEnumerator current in listTraversal)
		{
			if (!MoveNext(current))
			{
				list.Remove(current);
			}
		}
		listTraversal.Clear();
	}

	/// <summary>
	/// A yielded null, or a yielded IEnumerator that still has steps, ends this call, and the next
	/// call goes on from there. A plain yielded value makes the routine advance again in the same
	/// call; long runs of such yields deepen the recursion.
	/// </summary>
	private static bool MoveNext(IEnumerator Iter)
	{
		// A nested routine that stopped last call takes its next step before this one goes on.
		IEnumerator nested;
		if (waiting.TryGetValue(Iter, out nested))
		{
			if (MoveNext(nested))
			{
				return true;
			}
			waiting.Remove(Iter);
		}
		if (!Iter.MoveNext())
		{
			return false;
		}
		if (!IsCompleted(Iter.Current))
		{
			return MoveNext(Iter);
		}
		if (Iter.Current is IEnumerator)
		{
			waiting.Add(Iter, Iter.Current as IEnumerator);
		}
		return true;
	}

	private static bool IsCompleted(object IterCurrent)
	{
		if (IterCurrent != null)
		{
			if (IterCurrent is IEnumerator)
			{
				return MoveNext(IterCurrent as IEnumerator);
			}
			return false;
		}
		return true;
	}
}
