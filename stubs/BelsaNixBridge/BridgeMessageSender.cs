// Stand-in for the message bridge to the analytics SDK (not here): each message is posted as it is to the analytics trace of the maker's services (under the setting XG_SERVICE_URL), naming the bridge method; while quiet, messages wait for EndQuiet.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace belsanix
{
	public class BridgeMessageSender : IQuietableMessageSender
	{
		static readonly HttpClient s_client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

		readonly string m_methodName;
		List<object> m_held;

		public BridgeMessageSender()
		{
		}

		/// <summary>Messages go to the SDK's method of this name rather than its own entry.</summary>
		public BridgeMessageSender(string methodName)
		{
			m_methodName = methodName;
		}

		public void Send(object msg)
		{
			lock (this)
			{
				if (m_held != null)
				{
					m_held.Add(msg);
					return;
				}
			}
			Post(msg);
		}

		public void Quiet()
		{
			lock (this)
				m_held = m_held ?? new List<object>();
		}

		public void EndQuiet()
		{
			List<object> held;
			lock (this)
			{
				held = m_held;
				m_held = null;
			}
			if (held != null)
				foreach (object msg in held)
					Post(msg);
		}

		/// <summary>Sent before returning, so the reports arrive in the order they were made.</summary>
		void Post(object msg)
		{
			string url = ZALRARIX.ServiceSettings.BaseUrl + "analytics/report" + (m_methodName == null ? "" : "?bridge=" + Uri.EscapeDataString(m_methodName));
			try
			{
				using (HttpResponseMessage response = s_client.PostAsync(url, new StringContent(msg as string ?? "", Encoding.UTF8, "application/json")).Result)
				{
				}
			}
			catch (Exception e)
			{
				Log.Warn("analytics bridge: not sent to " + url, e.GetBaseException().Message);
			}
		}
	}
}
