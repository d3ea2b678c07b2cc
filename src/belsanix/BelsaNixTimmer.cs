using System;
using UnityEngine;

namespace belsanix
{
    /// <summary>
    /// A one-shot timeout on the game's timers (TimerModule, so in game time): it calls back once its
    /// time has passed unless ended first. BaseTime and EndTime are game times in seconds; a running
    /// timer's EndTime is now.
    /// </summary>
    public class BelsaNixTimmer
    {
        public delegate void TimeCall(string arg);

        private int timerId = -1;
        private double baseTime;
        private double endTime = -1;

        public double BaseTime
        {
            get { return baseTime; }
        }

        public double EndTime
        {
            get { return endTime < 0 ? Time.time : endTime; }
        }

        public BelsaNixTimmer StartTimer(double seconds, TimeCall call, string arg = null)
        {
            baseTime = Time.time;
            timerId = TimerModule.AddTimer((float)seconds, 1, () =>
            {
                timerId = -1;
                endTime = Time.time;
                call(arg);
            });
            return this;
        }

        public void EndTimer()
        {
            if (timerId < 0)
            {
                return;
            }
            TimerModule.RemoveTimer(timerId);
            timerId = -1;
            endTime = Time.time;
        }

        /// <summary>
        /// The time between the two in whole milliseconds, as the reports carry it.
        /// </summary>
        public static string GetRunTime(double baseTime, double endTime)
        {
            return ((long)Math.Round((endTime - baseTime) * 1000)).ToString();
        }
    }
}
