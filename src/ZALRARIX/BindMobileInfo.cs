/*
 * Carries the data for binding a mobile number to a player: seven string properties, each a plain
 * get/set over its own private field with no checks, so null, empty or unformatted values are
 * stored and returned as given.
 */
namespace ZALRARIX
{
    public class BindMobileInfo
    {
		public string Mobile
        {
			get
			{
				return this.mobile;
			}
			set
			{
				this.mobile = value;
			}
        }

		public string Uid
        {
			get
			{
				return this.uid;
			}
			set
			{
				this.uid = value;
			}
        }

		public string ServerId
        {
			get
			{
				return this.serverId;
			}
			set
			{
				this.serverId = value;
			}
        }

		public string ZoneId
        {
			get
			{
				return this.zoneId;
			}
			set
			{
				this.zoneId = value;
			}
        }

		public string RoleId
        {
			get
			{
				return this.roleId;
			}
			set
			{
				this.roleId = value;
			}
        }

		public string RoleName
        {
			get
			{
				return this.roleName;
			}
			set
			{
				this.roleName = value;
			}
        }

		/// <summary>
		/// Captcha is held as text like the rest; nothing in this class compares it against
		/// anything.
		/// </summary>
		public string Captcha
        {
			get
			{
				return this.captcha;
			}
			set
			{
				this.captcha = value;
			}
        }

        private string mobile;

        private string uid;

        private string serverId;

        private string zoneId;

        private string roleId;

        private string roleName;

        private string captcha;
    }
}
