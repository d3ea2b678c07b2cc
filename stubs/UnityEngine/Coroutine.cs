// Stand-in for the Unity engine (headless): coroutines and the yield instructions they wait on.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_owner;
		internal readonly IEnumerator m_root;
		internal readonly string m_methodName;
		readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		object m_waitFor;
		float m_resumeTime;
		internal bool m_done;
		internal int m_lastStepFrame = -1;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			m_owner = owner;
			m_root = routine;
			m_methodName = methodName;
			m_stack.Push(routine);
		}

		internal bool WaitsForEndOfFrame
		{
			get { return m_waitFor is WaitForEndOfFrame; }
		}

		internal void Stop()
		{
			m_done = true;
			m_stack.Clear();
			m_owner.m_coroutines.Remove(this);
		}

		bool Ready()
		{
			switch (m_waitFor)
			{
				case null:
					return true;
				case WaitForSeconds _:
					return Time.time >= m_resumeTime;
				case Coroutine co:
					return co.m_done;
				case AsyncOperation op:
					return op.isDone;
				default:
					return true;
			}
		}

		/// <summary>Runs the routine up to its next yield, if what it waits on is over; a nested routine runs first.</summary>
		internal void Step()
		{
			if (m_done || !Ready())
				return;
			m_lastStepFrame = Time.frameCount;
			m_waitFor = null;
			while (m_stack.Count > 0)
			{
				IEnumerator top = m_stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Stop();
					return;
				}
				if (!moved)
				{
					m_stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested)
				{
					m_stack.Push(nested);
					continue;
				}
				m_waitFor = current;
				if (current is WaitForSeconds wait)
					m_resumeTime = Time.time + wait.m_Seconds;
				return;
			}
			Stop();
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current
		{
			get { return null; }
		}

		public bool MoveNext()
		{
			return keepWaiting;
		}

		public virtual void Reset()
		{
		}
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;

		public WaitUntil(Func<bool> predicate)
		{
			m_Predicate = predicate;
		}

		public override bool keepWaiting
		{
			get { return !m_Predicate(); }
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		internal Action m_onDone;
		bool m_isDone;

		public bool isDone
		{
			get { return m_isDone; }
		}

		public float progress
		{
			// Only 0 or 1. Unity reports partial progress while an operation runs.
			get { return m_isDone ? 1f : 0f; }
		}

		public bool allowSceneActivation { get; set; } = true;

		public int priority { get; set; }

		/// <summary>
		/// A handler added after Complete has run is never called here. Unity calls a handler added
		/// to a finished operation at once.
		/// </summary>
		public event Action<AsyncOperation> completed;

		internal void Complete()
		{
			if (m_isDone)
				return;
			m_onDone?.Invoke();
			m_isDone = true;
			completed?.Invoke(this);
		}
	}
}
