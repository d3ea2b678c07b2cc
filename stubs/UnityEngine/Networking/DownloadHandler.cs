// Stand-in for Unity's DownloadHandler: the bytes a request received, and their UTF-8 text.
using System.Text;

namespace UnityEngine.Networking
{
	public class DownloadHandler
	{
		internal byte[] m_data;

		public byte[] data
		{
			get { return m_data; }
		}

		/// <summary>Takes the received bytes in; false when they are not what the handler downloads.</summary>
		internal virtual bool ReceiveData()
		{
			return true;
		}

		public string text
		{
			get { return m_data == null ? null : Encoding.UTF8.GetString(m_data); }
		}
	}
}
