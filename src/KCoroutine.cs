using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Stepped by a per-frame Update. A routine is dropped once its MoveNext returns false.
/// </summary>
public static class KCoroutine
{
	private static List<IEnumerator> list = new List<IEnumerator>();

	private static List<IEnumerator> listTraversal = new List<IEnumerator>();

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
		if (Iter.Current is IEnumerator && MoveNext(Iter.Current as IEnumerator))
		{
			return true;
		}
		if (!Iter.MoveNext())
		{
			return false;
		}
		if (!IsCompleted(Iter.Current))
		{
			return MoveNext(Iter);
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
