/*
 * Keeps remaining seconds and end actions in two tables under the same key, which AddCountDown and
 * RemoveCountDown change together. Update subtracts the elapsed time from every entry and fires
 * the action of each entry that reaches zero.
 */
using System;
using System.Collections.Generic;

namespace RalmeRel
{
	/// <summary>Named countdowns in seconds, stepped by the TimerDriver; one that runs out is removed and its action called.</summary>
	public class CountDownManager
	{
		static readonly CountDownManager s_Instance = new CountDownManager();

		public Dictionary<string, float> mCountDownTable = new Dictionary<string, float>();

		readonly Dictionary<string, Action> m_OnEnd = new Dictionary<string, Action>();

		public static CountDownManager Instance()
		{
			return s_Instance;
		}

		public void AddCountDown(string key, float seconds, Action onEnd)
		{
			// Reusing a key restarts that countdown and replaces its action.
			mCountDownTable[key] = seconds;
			m_OnEnd[key] = onEnd;
		}

		public void RemoveCountDown(string key)
		{
			mCountDownTable.Remove(key);
			m_OnEnd.Remove(key);
		}

		public void Update(float deltaTime)
		{
			// Iterates over a copy of the keys because finished entries are removed inside the
			// loop.
			foreach (string key in new List<string>(mCountDownTable.Keys))
			{
				float left = mCountDownTable[key] - deltaTime;
				// Exactly zero counts as finished: with 0.5 left, a 0.5 step ends the countdown.
				if (left > 0f)
				{
					mCountDownTable[key] = left;
					continue;
				}
				Action onEnd = m_OnEnd[key];
				// Removed before the call, so the action can start a new countdown under the same
				// key.
				RemoveCountDown(key);
				if (onEnd != null)
					onEnd();
			}
		}
	}
}
