using System;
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

		// Methods
		public void Run() { }

		public void Start() { }

		public void Stop() { }

		private void sendHeartbeat() { }

		private bool isTimeToBeat()
		{
			return default(bool);
		}

		public void ResumeBeating() { }

		public void PauseBeating() { }

		public bool isBeating()
		{
			return default(bool);
		}

		public void setBeating(bool beating) { }

		public string getSessionId()
		{
			return default(string);
		}

		public void setSessionId(string sessionId) { }
	}
}
