/*
 * Holds the details of one share: the sharing user and role ids, the channel, link, title and
 * text, and a picture given by URL or by local path. Each property simply reads or writes its
 * private field with no checks, so any value left unset stays null.
 */
namespace ZALRARIX
{
    public class ShareInfo
    {
        private string uid;
        private string roleId;
        private string shareChannel;
        private string shareLinkUrl;
        private string shareTitle;
        private string shareContent;
        private string sharePictureUrl;
        /// <summary>
        /// Local file path, kept apart from the picture URL above.
        /// </summary>
        private string sharePicturePath;
        public string Uid { get { return uid; } set { uid = value; }}
        public string RoleId { get { return roleId; } set { roleId = value; }}
        public string ShareChannel { get { return shareChannel;} set { shareChannel = value; }}
        public string ShareLinkUrl { get { return shareLinkUrl;} set { shareLinkUrl = value; }}
        public string ShareTitle { get { return shareTitle; } set { shareTitle = value; }}
        public string ShareContent { get { return shareContent; } set { shareContent = value; }}
        public string SharePictureUrl { get { return sharePictureUrl; } set { sharePictureUrl = value; }}
        public string SharePicturePath { get { return sharePicturePath; } set { sharePicturePath = value; } }
        public string ToJson() { return null; }
    }
}
