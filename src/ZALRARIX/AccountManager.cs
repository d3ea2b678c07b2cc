namespace ZALRARIX
{
    /// <summary>The signed-in account as the SDK keeps it.</summary>
    public class AccountManager : Singleton<AccountManager>
    {
        public string Token
        {
            get { return SandBoxAccountData.GetInstance().Token; }
        }

        public string GetRegisterChannelType()
        {
            return ChannelConfigManager.Instance.GetChannelId();
        }
    }
}
