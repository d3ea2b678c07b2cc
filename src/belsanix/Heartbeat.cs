using System;
using System.Collections.Generic;
using System.Threading;

namespace belsanix
{
	/// <summary>
	/// Holds the state for periodic session heartbeats: the session id, the work thread, start and
	/// beating flags, and the times of the last beat and last pause.
	/// </summary>
	internal class Heartbeat
	{
		// Fields
		private const int DEFAULT_BEAT_DURATION_SECONDS = 60;
		private const int DEFAULT_SESSION_DURATION_SECONDS = 60;
		/// <summary>
		/// All three durations are whole seconds; the sleep default is much shorter than the beat
		/// and session defaults of 60.
		/// </summary>
		private const int DEFAULT_SLEEP_DURATION_SECONDS = 1;
		private IBelsaNix belsaNix;
		private string sessionId;
		private Thread workThread;
		private bool started;
		private bool beating;
		private DateTime lastHeartbeatTime;
		private DateTime lastPauseTime;
		private int beatDurationSeconds;
		private int sessionDurationSeconds;
		private int sleepDurationSeconds;

		/// <summary>
		/// A duration of 0 or less takes its default.
		/// </summary>
		public Heartbeat(IBelsaNix belsaNix, int beatDurationSeconds, int sessionDurationSeconds, int sleepDurationSeconds)
		{
			this.belsaNix = belsaNix;
			this.beatDurationSeconds = beatDurationSeconds > 0 ? beatDurationSeconds : DEFAULT_BEAT_DURATION_SECONDS;
			this.sessionDurationSeconds = sessionDurationSeconds > 0 ? sessionDurationSeconds : DEFAULT_SESSION_DURATION_SECONDS;
			this.sleepDurationSeconds = sleepDurationSeconds > 0 ? sleepDurationSeconds : DEFAULT_SLEEP_DURATION_SECONDS;
		}

		// Methods
		public void Run()
		{
			while (started)
			{
				if (isTimeToBeat())
				{
					try
					{
						sendHeartbeat();
					}
					catch (Exception e)
					{
						// A beat lost (the game changing the headers meanwhile) is not worth the thread.
						Log.Warn("heartbeat not sent", e);
					}
				}
				Thread.Sleep(sleepDurationSeconds * 1000);
			}
		}

		/// <summary>
		/// Starts a session that beats at once and then each beat duration.
		/// </summary>
		public void Start()
		{
			if (started)
				return;
			started = true;
			setSessionId(Guid.NewGuid().ToString("N"));
			lastHeartbeatTime = DateTime.MinValue;
			setBeating(true);
			workThread = new Thread(Run) { IsBackground = true, Name = "BelsaNixHeartbeat" };
			workThread.Start();
		}

		public void Stop()
		{
			started = false;
		}

		private void sendHeartbeat()
		{
			lastHeartbeatTime = DateTime.Now;
			belsaNix.Send(new PublicInfo(OpType.Action_Heartbeat, "onHeartbeat")
			{
				ext = new Dictionary<string, object> { { "sessionId", getSessionId() } }
			});
		}

		private bool isTimeToBeat()
		{
			return isBeating() && (DateTime.Now - lastHeartbeatTime).TotalSeconds >= beatDurationSeconds;
		}

		/// <summary>
		/// A pause longer than the session duration ends the session: the beats go on in a new one.
		/// </summary>
		public void ResumeBeating()
		{
			if (isBeating())
				return;
			if ((DateTime.Now - lastPauseTime).TotalSeconds > sessionDurationSeconds)
			{
				setSessionId(Guid.NewGuid().ToString("N"));
				lastHeartbeatTime = DateTime.MinValue;
			}
			setBeating(true);
		}

		public void PauseBeating()
		{
			lastPauseTime = DateTime.Now;
			setBeating(false);
		}

		public bool isBeating()
		{
			return beating;
		}

		public void setBeating(bool beating)
		{
			this.beating = beating;
		}

		public string getSessionId()
		{
			return sessionId;
		}

		public void setSessionId(string sessionId)
		{
			this.sessionId = sessionId;
		}
	}
}
