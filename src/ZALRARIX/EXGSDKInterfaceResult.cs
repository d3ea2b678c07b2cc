namespace ZALRARIX
{
    /// <summary>
    /// Result codes of the SDK messages; a base code is added to the SDK's own code.
    /// </summary>
    public enum EXGSDKInterfaceResult
    {
        Success = 0,
        Switch_Channel_Base_Code = 1000,
        Scan_LOGIN_Base_Code = 2000,
    }
}
