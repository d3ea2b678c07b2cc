/*
 * Carries the data for one invite: an app link URL, a channel name, a preview image URL and extra
 * JSON parameters, all plain strings stored as set with no checks.
 */
namespace ZALRARIX
{
    public class InviteInfo
    {
        public string AppLinkUrl
        {
			get
			{
				return this.m_appLinkUrl;
			}
			set
			{
				this.m_appLinkUrl = value;
			}
        }

        public string ChannelName
        {
			get
			{
				return this.m_channelName;
			}
			set
			{
				this.m_channelName = value;
			}
        }

		public string PreviewImageUrl
        {
			get
			{
				return this.m_previewImageUrl;
			}
			set
			{
				this.m_previewImageUrl = value;
			}
        }

        /// <summary>
        /// Kept as raw text; nothing here parses it or checks that it is valid JSON.
        /// </summary>
        public string ExtJsonParams
        {
			get
			{
				return this.m_extJsonParams;
			}
			set
			{
				this.m_extJsonParams = value;
			}
        }

        private string m_appLinkUrl;

        private string m_channelName;

        private string m_previewImageUrl;

        private string m_extJsonParams;
    }
}
