/*
 * Reports a completed payment to ChannelModule with the fixed success code and message, through
 * one shared instance.
 */
namespace GPMSDK
{
    public class ProjectGlobalManager
    {
        public static readonly ProjectGlobalManager Instance = new ProjectGlobalManager();

        public void paySucceededCallback()
        {
            ChannelModule.OnPaySuccess(ZALRARIX.ErrorCode.SUCCESS, ZALRARIX.ErrorCode.MSG_SUCCESS);
        }
    }
}
