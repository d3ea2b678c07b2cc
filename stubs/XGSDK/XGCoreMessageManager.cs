// Stand-in for the XG SDK's message bus to the game: each message goes to CallbackWrapper's generic callback.
using System.Collections.Generic;

namespace GPMSDK
{
	public class XGCoreMessageManager
	{
		public static readonly XGCoreMessageManager Instance = new XGCoreMessageManager();

		public void SendMessageToUnity(string action, string msgBody)
		{
			ZALRARIX.CallbackWrapper.Instance?.OnXGGenericCallBack(Google.MiniJSON.Json.Serialize(new Dictionary<string, object> { { "code", 0 }, { "methodName", action }, { "result", msgBody } }));
		}
	}
}
