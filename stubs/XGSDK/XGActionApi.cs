// Stand-in for the XG SDK's generic action entry: the action goes by name to the selected channel adapter, its answer back through CallbackWrapper.
using System.Collections.Generic;
using Google.MiniJSON;

namespace ZALRARIX
{
	public static class XGActionApi
	{
		public static void DoAction(string actionInfo)
		{
			Dictionary<string, object> info = Json.Deserialize(actionInfo) as Dictionary<string, object>;
			if (info == null)
				return;
			string name = info["actionName"] as string;
			Dictionary<string, object> args = (info.ContainsKey("actionParams") ? info["actionParams"] : null) as Dictionary<string, object>;
			IChannelAdapter adapter = ChannelAdapterManager.Instance.GetChannelAdapter(ChannelConfigManager.Instance.GetChannelId());
			adapter?.CallXGMethod(name, args ?? new Dictionary<string, object>(), delegate (int code, string result, string customInfo)
			{
				CallbackWrapper.Instance?.OnXGGenericCallBack(Json.Serialize(new Dictionary<string, object> { { "code", code }, { "methodName", name }, { "result", result } }));
			});
		}
	}
}
