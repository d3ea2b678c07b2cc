/*
 * Receives SDK event messages as strings and turns them into calls on the static ICallback stored
 * by SetCallback. Most payloads are JSON: each is decoded with JsonParser.DecodeJsonString1, and
 * __Int and __Str pull out fields with fallbacks, so a missing or malformed payload still produces
 * a call with default values. Handlers from OnInitSuccess to OnExit call s_callback with no null
 * check, so SetCallback must run before those messages arrive; later handlers use ?. and drop the
 * event instead. OnXGGenericCallBack also routes results to per-method callbacks registered
 * through AddXGMethodCallback.
 */
using System.Collections.Generic;
using UnityEngine;
using SYVORO;

namespace ZALRARIX
{
    /// <summary>
    /// Being a MonoBehaviour, the instance can also host coroutines; DataReporter starts its report
    /// posts on CallbackWrapper.Instance.
    /// </summary>
    public class CallbackWrapper : MonoBehaviourSingleton<CallbackWrapper>
    {
        /// <summary>
        /// Static, so every instance forwards to the same receiver; it stays null until SetCallback
        /// is called.
        /// </summary>
        private static ZALRARIX.ICallback s_callback;

        private static GameObject s_callbackWrapperGameObject;

        /// <summary>
        /// Created lazily on the first AddXGMethodCallback and keyed by method name, so it holds at
        /// most one callback per name.
        /// </summary>
        private Dictionary<string, CallXGMethodCallback> m_XGMethodCallbackDict;

        public static void SetCallback(ZALRARIX.ICallback callback)
        {
            s_callback = callback;
        }

        /// <summary>
        /// Registering a name again replaces the earlier callback. Entries are never removed here,
        /// so a registered callback fires on every later generic callback carrying that name.
        /// </summary>
        public void AddXGMethodCallback(string methodName, CallXGMethodCallback callback)
        {
            if (m_XGMethodCallbackDict == null)
            {
                m_XGMethodCallbackDict = new Dictionary<string, CallXGMethodCallback>();
            }
            m_XGMethodCallbackDict[methodName] = callback;
        }

        /// <summary>
        /// Reads the value as text and parses it, so a JSON number 1002 becomes "1002" and then
        /// 1002. A null dict, missing key, null value, "abc", "3.5" or a number outside the int
        /// range all return otherwise.
        /// </summary>
        private static int __Int(Dictionary<string, object> dict, string key, int otherwise)
        {
            object value;
            int result;
            if (dict != null && dict.TryGetValue(key, out value) && value != null && int.TryParse(value.ToString(), out result))
            {
                return result;
            }
            return otherwise;
        }

        /// <summary>
        /// Never returns null: any absent or null value gives "".
        /// </summary>
        private static string __Str(Dictionary<string, object> dict, string key)
        {
            object value;
            return dict != null && dict.TryGetValue(key, out value) && value != null ? value.ToString() : "";
        }

        /// <summary>
        /// One parser for every pay outcome. If the JSON does not decode to a dictionary, every
        /// field takes its fallback: Code becomes PAY_RESULT_UNKOWN and the strings become "".
        /// </summary>
        private static PayResult __PayResult(string payResultJson)
        {
            Dictionary<string, object> dict = JsonParser.DecodeJsonString1(payResultJson);
            PayResult payResult = new PayResult();
            payResult.Code = __Int(dict, "code", ErrorCode.PAY_RESULT_UNKOWN);
            payResult.Msg = __Str(dict, "msg");
            payResult.GameTradeNo = __Str(dict, "gameTradeNo");
            payResult.XgTradeNo = __Str(dict, "xgTradeNo");
            payResult.ChannelCode = __Str(dict, "channelCode");
            payResult.ChannelMsg = __Str(dict, "channelMsg");
            return payResult;
        }

        /// <summary>
        /// The argument is ignored. OptionalAttribute marks it optional, so the event may arrive
        /// without a payload.
        /// </summary>
        public void OnInitSuccess([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback.OnInitSuccess();
        }

        public void OnInitFail(string initResult)
        {
            // A code that is missing or not an integer falls back to INIT_FAILED. channelCode is
            // forwarded as text, not parsed.
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(initResult);
            s_callback.OnInitFail(__Int(result, "code", ErrorCode.INIT_FAILED), __Str(result, "msg"), __Str(result, "channelCode"));
        }

        public void OnLoginSuccess(string authInfo)
        {
            // The auth info is passed through raw; nothing here decodes it.
            s_callback.OnLoginSuccess(authInfo);
        }

        public void OnLoginFail(string loginResult)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(loginResult);
            s_callback.OnLoginFail(__Int(result, "code", ErrorCode.LOGIN_FAILED), __Str(result, "msg"), __Str(result, "channelCode"));
        }

        /// <summary>
        /// Unlike the other handlers, this one takes no argument.
        /// </summary>
        public void OnLoginCancel()
        {
            s_callback.OnLoginCancel();
        }

        public void OnLogoutSuccess([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback.OnLogoutSuccess();
        }

        public void OnLogoutFail(string logoutResult)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(logoutResult);
            // Logout failure forwards no channel code, only code and msg.
            s_callback.OnLogoutFail(__Int(result, "code", ErrorCode.LOGOUT_FAILED), __Str(result, "msg"));
        }

        public void OnPaySuccess(string payResultJson)
        {
            // The five pay handlers share __PayResult and differ only in which ICallback method
            // receives the result.
            s_callback.OnPaySuccess(__PayResult(payResultJson));
        }

        public void OnPayFail(string payResultJson)
        {
            s_callback.OnPayFail(__PayResult(payResultJson));
        }

        public void OnPayCancel(string payResultJson)
        {
            s_callback.OnPayCancel(__PayResult(payResultJson));
        }

        public void OnPayOthers(string payResultJson)
        {
            s_callback.OnPayOthers(__PayResult(payResultJson));
        }

        public void OnPayProgress(string payResultJson)
        {
            s_callback.OnPayProgress(__PayResult(payResultJson));
        }

        public void OnExit([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback.OnExit();
        }

        public void OnNoChannelExit([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback?.OnNoChannelExit();
        }

        public void OnExchangeGiftCodeSuccess([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback?.OnExchangeGiftCodeSuccess();
        }

        public void OnExchangeGiftCodeFail(string responseInfoStr)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(responseInfoStr);
            s_callback?.OnExchangeGiftCodeFail(__Int(result, "code", ErrorCode.OTHER_ERROR), __Str(result, "msg"));
        }

        public void OnSendBindCaptchaSuccess([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback?.OnSendBindCaptchaSuccess();
        }

        public void OnSendBindCaptchaFail(string responseInfoStr)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(responseInfoStr);
            s_callback?.OnSendBindCaptchaFail(__Int(result, "code", ErrorCode.OTHER_ERROR), __Str(result, "msg"));
        }

        public void OnBindMobileSuccess([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback?.OnBindMobileSuccess();
        }

        public void OnBindMobileFail(string responseInfoStr)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(responseInfoStr);
            s_callback?.OnBindMobileFail(__Int(result, "code", ErrorCode.OTHER_ERROR), __Str(result, "msg"));
        }

        public void OnShareSuccess([System.Runtime.InteropServices.OptionalAttribute()] string nullStr)
        {
            s_callback?.OnShareSuccess();
        }

        public void OnShareFail(string errorInfoStr)
        {
            s_callback?.OnShareFail(errorInfoStr);
        }

        //友盟统计的成功和失败的回调，无用，所以不作处理
        public void OnXGGenericCallBack(string responseInfoStr)
        {
            // If methodName is missing, it becomes "" and is still used as the lookup key.
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(responseInfoStr);
            string methodName = __Str(result, "methodName");
            CallXGMethodCallback callback;
            if (m_XGMethodCallbackDict != null && m_XGMethodCallbackDict.TryGetValue(methodName, out callback))
            {
                // The registered callback runs first and always receives null as its third
                // argument. The ICallback notification below runs as well, so both hear about one
                // event.
                callback(__Int(result, "code", ErrorCode.OTHER_ERROR), __Str(result, "result"), null);
            }
            s_callback?.OnXGGenericCallBack(__Int(result, "code", ErrorCode.OTHER_ERROR), methodName, __Str(result, "result"));
        }


        public void OnDoFreshQuestionnaire(string questionnaireName)
        {
            s_callback?.OnDoFreshQuestionnaire(questionnaireName);
        }

        public void OnDoFinishQuestionnaire(string giftInfo)
        {
            s_callback?.OnDoFinishQuestionnaire(giftInfo);
        }

        public void OnGetBindInfoByUid(string responseInfoStr)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(responseInfoStr);
            s_callback?.OnGetBindInfoByUid(__Int(result, "code", ErrorCode.OTHER_ERROR), __Str(result, "msg"));
        }
        public void OnGetBindInfoByMobile(string responseInfoStr)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(responseInfoStr);
            s_callback?.OnGetBindInfoByMobile(__Int(result, "code", ErrorCode.OTHER_ERROR), __Str(result, "msg"));
        }

        public void OnRequestPermissionSuccess(string permissionName)
        {
            s_callback?.OnRequestPermissionSuccess(permissionName);
        }

        public void OnRequestPermissionFail(string permissionResultJson)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(permissionResultJson);
            // The fallback code here is REQUEST_PERMISSION_FAIL, and the second value is the
            // permission name rather than a message.
            s_callback?.OnRequestPermissionFail(__Int(result, "code", ErrorCode.REQUEST_PERMISSION_FAIL), __Str(result, "permissionName"));
        }

        public void OnAnnounceResult(string announceResult)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(announceResult);
            // "result" is passed only when it decodes as a nested object. A string or number under
            // that key turns into null through the as cast.
            s_callback?.OnAnnounceResult(__Int(result, "code", ErrorCode.OTHER_ERROR), __Str(result, "msg"), result != null && result.ContainsKey("result") ? result["result"] as Dictionary<string, object> : null);
        }
        public void OnProductsInfo(string productsInfo)
        {
            // Uses Unity's JsonUtility instead of JsonParser, so the payload's keys must match the
            // field names of ProductInfosData. A null jsonParams yields an empty list, and the
            // receiver always gets a new List.
            ProductInfosData data = JsonUtility.FromJson<ProductInfosData>(productsInfo);
            s_callback?.OnProductsInfo(data.code, data.msg, data.jsonParams == null ? new List<ProductInfo>() : new List<ProductInfo>(data.jsonParams));
        }
        public void OnAddMask()
        {
            s_callback?.OnAddMask();
        }

        public void OnRemoveMask()
        {
            s_callback?.OnRemoveMask();
        }

        public void OnHeadsetAvailable(string result)
        {
            // Only the exact strings "true" and "1" count as available, so "True" or "yes" give
            // false.
            s_callback?.OnHeadsetAvailable(result == "true" || result == "1");
        }
        /// <summary>
        /// 登录奖励检测失败回调
        /// </summary>
        /// <param name="resultJson">{"action":整型,"msg":"字符串","code":整型}</param>
        public void OnGetAccountBehaviorFail(string resultJson)
        {
            // The "action" field described above is not read; only code (falling back to
            // OTHER_ERROR) and msg are forwarded.
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(resultJson);
            s_callback?.OnGetAccountBehaviorFail(__Int(result, "code", ErrorCode.OTHER_ERROR), __Str(result, "msg"));
        }          
        /// <summary>
        /// 登录奖励检测成功回调
        /// </summary>
        /// <param name="jsonData"></param>
        public void OnGetAccountBehaviorSuccess(string jsonData)
        {
            // The success JSON is forwarded undecoded.
            s_callback?.OnGetAccountBehaviorSuccess(jsonData);
        }

        public void OnGetAccountInfoSuccess(string jsonStr)
        {
            s_callback?.OnGetAccountInfoSuccess(jsonStr);
        }
        public void OnGetAccountInfoFail(string jsonStr)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(jsonStr);
            s_callback?.OnGetAccountInfoFail(__Int(result, "code", ErrorCode.OTHER_ERROR), __Str(result, "msg"));
        }


        public void OnBindAccountSuccess(string jsonStr)
        {
            // The payload is ignored; success carries no data to the receiver.
            s_callback?.OnBindAccountSuccess();
        }

        public void OnBindAccountFail(string jsonStr)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(jsonStr);
            s_callback?.OnBindAccountFail(__Int(result, "code", ErrorCode.OTHER_ERROR), __Str(result, "msg"));
        }

        public void OnUnbindAccountSuccess(string jsonStr)
        {
            s_callback?.OnUnbindAccountSuccess();
        }

        public void OnUnbindAccountFail(string jsonStr)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(jsonStr);
            s_callback?.OnUnbindAccountFail(__Int(result, "code", ErrorCode.OTHER_ERROR), __Str(result, "msg"));
        }


        public void OnGetIPRegionSuccess(string jsonStr)
        {
            // Flattens each top-level value to its ToString text, with null becoming "". A payload
            // that does not decode still delivers an empty dictionary rather than no call.
            Dictionary<string, string> region = new Dictionary<string, string>();
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(jsonStr);
            if (result != null)
            {
                foreach (KeyValuePair<string, object> kv in result)
                {
                    region[kv.Key] = kv.Value == null ? "" : kv.Value.ToString();
                }
            }
            s_callback?.OnGetIPRegionSuccess(region);
        }

        public void OnGetIPRegionFail(string jsonStr)
        {
            Dictionary<string, object> result = JsonParser.DecodeJsonString1(jsonStr);
            s_callback?.OnGetIPRegionFail(__Int(result, "code", ErrorCode.OTHER_ERROR), __Str(result, "msg"));
        }


        public void OnFillAgeSuccess(string age)
        {
            // The age is forwarded as the string received, unparsed.
            s_callback?.OnFillAgeSuccess(age);
        }
        public void OnFillAgeCancel([System.Runtime.InteropServices.OptionalAttribute()] string jsonStr)
        {
            // The argument is ignored, and the cancel carries no data.
            s_callback?.OnFillAgeCancel();
        }
    }


}
