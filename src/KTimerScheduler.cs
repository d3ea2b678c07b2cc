using System;
using System.Collections.Generic;

namespace KTV
{
    /// <summary>
    /// Timers counted in the seconds each Update is given. A timer fires when its interval has
    /// passed, keeps the remainder so later firings stay on the interval, and is dropped after its
    /// repeat count; a count of 0 or less repeats until removed.
    /// </summary>
    public class KTimerScheduler
    {
        private class Timer
        {
            public int id;
            public float interval;
            public int repeat;
            public float elapsed;
            public Action callback;
        }

        private readonly List<Timer> m_timers = new List<Timer>();
        private int m_nextId;

        public int AddTimer(float interval, int repeat, Action callback)
        {
            m_timers.Add(new Timer { id = ++m_nextId, interval = interval, repeat = repeat, callback = callback });
            return m_nextId;
        }

        public void RemoveTimer(int id)
        {
            m_timers.RemoveAll(t => t.id == id);
        }

        public void Update(float deltaTime)
        {
            // A snapshot, as callbacks may add or remove timers; one removed meanwhile is skipped.
            foreach (Timer t in m_timers.ToArray())
            {
                t.elapsed += deltaTime;
                if (t.elapsed < t.interval || !m_timers.Contains(t))
                    continue;
                t.elapsed -= t.interval;
                if (t.repeat > 0 && --t.repeat == 0)
                    m_timers.Remove(t);
                t.callback();
            }
        }
    }
}
