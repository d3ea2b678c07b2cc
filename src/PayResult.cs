/// <summary>
/// Holds an integer code with a message, two trade numbers, and a channel code and message; Code
/// starts at 0 and the strings at null until set.
/// </summary>
public class PayResult
{
	private int code;
	private string msg;
	private string gameTradeNo;
	private string xgTradeNo;
	private string channelCode;
	private string channelMsg;
	public int Code { get { return code; } set { code = value; } }
	public string Msg { get { return msg; } set { msg = value; } }
	public string GameTradeNo { get { return gameTradeNo; } set { gameTradeNo = value; } }
	public string XgTradeNo { get { return xgTradeNo; } set { xgTradeNo = value; } }
	public string ChannelCode { get { return channelCode; } set { channelCode = value; } }
	public string ChannelMsg { get { return channelMsg; } set { channelMsg = value; } }
}
