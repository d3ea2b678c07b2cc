namespace ZALRARIX
{
    public class SellProductContext : SampleContext
    {
        /// <summary>A request waited for longer than the wait window's time: stop waiting and say so.</summary>
        public void NotifyRequestNetTimeout()
        {
            WinManager.Instance.CloseUI("WaitForNetWindow");
            WinManager.Instance.ShowToast("Network timeout");
        }
    }
}
