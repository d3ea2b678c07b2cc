/*
 * Groups a message, a channel name and an extra parameter string for a challenge request, each
 * property passing values straight to its private field.
 */
namespace ZALRARIX
{
	public class RequestChallengeInfo
	{
		public string Message
		{
			get
			{
				return m_message;
			}
			set
			{
				m_message = value;
			}
		}

		public string ChannelName
		{
			get
			{
				return m_channelName;
			}
			set
			{
				m_channelName = value;
			}
		}

		/// <summary>
		/// Stored exactly as given; nothing here checks that the text is valid JSON.
		/// </summary>
		public string ExtJsonParams
		{
			get
			{
				return m_extJsonParams;
			}
			set
			{
				m_extJsonParams = value;
			}
		}

		private string m_message;

		private string m_channelName;

		private string m_extJsonParams;
	}
}
