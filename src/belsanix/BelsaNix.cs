/*
 * Collects game lifecycle, account, role, payment, scan and SDK callback events, wraps each in an
 * info object with a numeric type code, and sends it as JSON through one message sender. Every
 * event goes through Send, which merges the shared header attributes into the event's ext before
 * serializing. Login methods write AccountId and RoleId into those attributes, so they shape all
 * later events. InitBelsaNix creates the one static instance and picks its sender from
 * configuration. Init and login are timed by 60-second timers kept both in fields and in a
 * name-keyed map; later callbacks stop a pending timer and attach its elapsed run time to the
 * event they send.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Threading;
using LitJson;

namespace belsanix
{
    public partial class BelsaNix : IBelsaNix
    {
        //发送SDK请求的接口类
        private IQuietableMessageSender messageSender;
        private Heartbeat heartbeat;
        /// <summary>
        /// Shared instance behind Instance; it stays null until InitBelsaNix has run.
        /// </summary>
        private static IBelsaNix instance;
        /// <summary>
        /// Guarded by _lock in InitBelsaNix so that only the first caller builds the instance.
        /// </summary>
        private static bool inited = false;
        private string version;
        private static object _lock = new object();
        private string wDeviceId;
        private bool isGetWDeviceId = false;
        private RoleInfo role;
        /// <summary>
        /// Attributes merged into every outgoing event by Send; OnAccountLogin and OnRoleLogin
        /// write keys into it, and OnRoleLogin reads "_time" from it.
        /// </summary>
        private Dictionary<string, object> headerAttributes;
        private Dictionary<string, object> savedPhoneInfo;
        /// <summary>
        /// Starts as an empty string and is replaced by OnAccountLogin; login() and the scene-only
        /// onScanResultSuccess read it back.
        /// </summary>
        private string currentAccountId = "";
        private BelsaNixTimmer initTimmer = null;
        private BelsaNixTimmer loginTimmer = null;
        private BelsaNixTimmer payTimmer = null;
        /// <summary>
        /// Holds the running timers under the names "initTimmer" and "loginTimmer", so callbacks
        /// can check whether one is pending without relying on the fields alone.
        /// </summary>
        private Dictionary<string, BelsaNixTimmer> timmers = null;
        internal Heartbeat Heartbeat
        {
            get
            {
                return heartbeat;
            }
            set
            {
                heartbeat = value;
            }
        }

        public string Version
        {
            get
            {
                return version;
            }
        }

        public RoleInfo Role
        {
            get
            {
                return role;
            }
            set
            {
                role = value;
            }
        }
        
        public Dictionary<string, object> headerAttr
        {
          get
          {
            return headerAttributes;
          }
          set
          {
            headerAttributes = value;
          }
        }

        /// <summary>
        /// Private property; besides holding the last phone info, its name supplies the "PhoneInfo"
        /// key in the scan-success payload through nameof.
        /// </summary>
        private Dictionary<string, object> PhoneInfo
        {
            get
            {
                return savedPhoneInfo;
            }
            set
            {
                savedPhoneInfo = value;
            }
        }

        public string AccountId
        {
            get
            {
                return currentAccountId;
            }
            set
            {
                currentAccountId = value;
            }
        }

        public IQuietableMessageSender MessageSender
        {
            get
            {
                return messageSender;
            }
            set
            {
                messageSender = value;
            }
        }

        //设备启动
        public void OnDeviceConnect()
        {
            Send(new PublicInfo(18, "onDeviceConnect"));
        }

        //登录成功
        public void OnAccountLogin(string accountId)
        {
            // Delegates with an empty ext so that both overloads send the same event shape.
            OnAccountLogin(accountId, new Dictionary<string, object>());
        }

        //登录成功
        public void OnAccountLogin(string accountId, Dictionary<string, object> ext)
        {
            // AccountId must be non-null-safe for headerAttr, which has to be assigned before this
            // call, because the indexer write needs an existing dictionary.
            this.AccountId = accountId;
            this.headerAttr["AccountId"] = accountId;
            // The ext is round-tripped through JSON_Process and cast back to a dictionary before
            // it is wrapped in the type 19 event.
            Send(new PublicInfo(19, "onAccountLogin", accountId, (Dictionary<string, object>)JSON_Process.Deserialize(JSON_Process.Serialize(ext))));
            // A successful account login ends a pending init timer from onScanStart or onInitStart
            // and clears both the field and its map entry, so later init callbacks find no timer.
            if (this.initTimmer != null)
            {
              this.initTimmer.EndTimer();
              this.initTimmer = null;
              this.timmers.Remove("initTimmer");
            }
            Debug.Log("timer=" + this.initTimmer);
        }

        //添加设备属性
        public void AddAttribute(Dictionary<string, object> attribute)
        {
          this.AddAttributes(attribute, false);
        }
        
        //发送消息
        public void Send(BaseInfo baseInfo)
        {
            // Header attributes are merged into the event's own ext here, which is how account and
            // role ids reach every event without each caller adding them.
            baseInfo.ext = Randomizer.Merge(headerAttr, baseInfo.ext);
            string sendInfo = string.Empty;
            try
            {
              // If serialization throws, the error is logged and sendInfo keeps its empty-string
              // value, which is still handed to the sender below.
              sendInfo = JsonMapper.ToJson(baseInfo);//转换为JSON字符串
            }
            catch (Exception ex)
            {
              Debug.LogError("json 转换失败，1001，" + ex);
            }
            Debug.LogWarning("send string = " + sendInfo);
            // MessageSender is set only by InitMessageSender, so Send relies on the instance
            // having been set up through InitBelsaNix.
            MessageSender.Send(sendInfo);
        }

        //登出成功
        public void OnAccountLogout()
        {
            Send(new PublicInfo(29, "onAccountLogout"));
        }

        public void OnPause()
        {
            Send(new PublicInfo(0, "OnPause"));
        }

        public void OnResume()
        {
            Send(new PublicInfo(0, "OnResume"));
        }
        
        //登录游戏角色
        public void OnRoleLogin(RoleInfo role)
        {
            OnRoleLogin(role, new Dictionary<string, object>());
        }
        
        //登录游戏角色
        public void OnRoleLogin(RoleInfo role, Dictionary<string, object> ext)
        {
            // ext must be non-null because its Count is read; an empty one is swapped for a fresh
            // empty dictionary.
            this.Role = role;
            this.headerAttr["RoleId"] = role.RoleId;
            if(ext.Count == 0)
            {
              ext = new Dictionary<string, object>();
            }
            // headerAttr must already hold "_time", since the Dictionary indexer throws
            // KeyNotFoundException for a missing key; its value is turned into a long by
            // Randomizer.AsLong.
            Send(new RoleChangeInfo(20, RoleChangeInfo.kEventType_Login, role, ext, Randomizer.AsLong(headerAttr["_time"])));
            // Only a login timer started by onRoleRegister or onLoginFail is stopped here; with
            // none pending the method ends after sending.
            if (this.loginTimmer == null)
              return;
            this.loginTimmer.EndTimer();
            this.loginTimmer = null;
        }
        
        //下线游戏角色
        public void OnRoleLogout()
        {
            // Uses the role stored by the last OnRoleLogin, so a logout before any role login
            // sends whatever Role currently holds.
            Send(new RoleChangeInfo(20, RoleChangeInfo.kEventType_Logout, this.Role));
        }

        //注册自定义消息
        public void OnEvent(string eventId, string eventDesc)
        {
            Send(new CustomEvent(10, "EventInfo", eventId, eventDesc));
        }

        //注册自定义消息
        public void OnEvent(CustomEvent customEvent)
        {
            Send(customEvent);
        }

        //角色升级
        public void OnRoleLevelUp(int roleLevel)
        {
            OnRoleLevelUp(roleLevel, new Dictionary<string, object>());
        }

        //角色升级
        public void OnRoleLevelUp(int roleLevel, Dictionary<string, object> ext)
        {
            // Same JSON_Process round trip of ext as in OnAccountLogin, wrapped in a type 15
            // level-up event.
            Send(new RoleLevelUpInfo(15, roleLevel, (Dictionary<string, object>)JSON_Process.Deserialize(JSON_Process.Serialize(ext))));
        }
        
        //支付成功
        public void OnPayFinish(PayInfo payInfo)
        {
            Send(new PayFinishInfo(17, payInfo));
        }

        //开始任务
        public void OnMissionBegin(MissionInfo missionInfo)
        {
            Send(new PublicInfo(21, "onMissionBegin", missionInfo.MissionId, missionInfo.MissionName));
        }

        //任务成功
        public void OnMissionSuccess(MissionInfo missionInfo)
        {
            Send(new PublicInfo(22, "onMissionSucceeded", missionInfo.MissionId, missionInfo.MissionName));
        }

        //任务失败
        public void OnMissionFail(MissionInfo missionInfo)
        {
            Send(new PublicInfo(23, "onMissionFailed", missionInfo.MissionId, missionInfo.MissionName));
        }

        private void OnMissionEndEvent(string missionResult, MissionInfo missionInfo)
        {
            Send(new MissionEndInfo(OpType.Action_OnMissionEnd, missionResult, missionInfo.MissionId, missionInfo.MissionName));
        }

        //虚拟币获取
        public void OnVirtualCurrencyGain(VirtualCurrencyGainInfo virtualCurrencyGainInfo)
        {
            // A new info object is built from the caller's amount, currency name and reason under
            // type 24, the caller's object is not sent as is.
            Send(new VirtualCurrencyGainInfo(24, virtualCurrencyGainInfo.Amount, virtualCurrencyGainInfo.CurrencyName, virtualCurrencyGainInfo.Reason));
        }

        //虚拟购买购买
        public void OnVirtualCurrencyGainForPurchased(VirtualCurrencyInfo virtualCurrencyInfo, string tradeNo)
        {
            Send(new VirtualCurrencyGainForPurchasedInfo(30, virtualCurrencyInfo, tradeNo));
        }

        //虚拟消耗
        public void OnVirtualCurrencyConsume(VirtualCurrencyConsumeInfo virtualCurrencyConsumeInfo)
        {
            Send(new VirtualCurrencyConsumeInfo(25, virtualCurrencyConsumeInfo.Amount, virtualCurrencyConsumeInfo.CurrencyName, virtualCurrencyConsumeInfo.Reason));
        }

        //道具获取
        public void OnItemGain(ItemGainInfo itemGainInfo)
        {
            Send(new ItemGainInfo(26, itemGainInfo.ItemName, itemGainInfo.ItemCount, itemGainInfo.Reason));
        }

        //道具消耗
        public void OnItemConsume(ItemConsumeInfo itemConsumeInfo)
        {
            Send(new ItemConsumeInfo(27, itemConsumeInfo.ItemName, itemConsumeInfo.ItemCount, itemConsumeInfo.Reason));
        }

        public void OnGameLoadResource()
        {
            Send(new PublicInfo(28, "onGameLoadResource"));
        }

        public void OnGameLoadConfig()
        {
            Send(new PublicInfo(16, "onGameLoadConfig"));
        }

        public void OnOpenAnnouncement()
        {
            Send(new PublicInfo(31, "onOpenAnnouncement"));
        }

        public void OnCloseAnnouncement()
        {
            Send(new PublicInfo(32, "onCloseAnnouncement"));
        }

        public void OnNewUserMission()
        {
            Send(new PublicInfo(33, "onNewUserMission"));
        }

        //注册事件
        public void onScanResultSuccess(string accountId, Dictionary<string, object> phoneInfo)
        {
                // With phoneInfo present, every listed key is read through the indexer and so must
                // exist in it; with phoneInfo null, each of those fields becomes an empty string
                // while "PhoneInfo" itself holds null.
                OnAccountRegister(accountId, new Dictionary<string, object>()
                {
                    [nameof (PhoneInfo)] = phoneInfo,
                    ["download"] = phoneInfo != null ? phoneInfo["download"] : "",
                    ["scanPath"] = phoneInfo != null ? phoneInfo["scanPath"] : "",
                    ["scanScene"] = phoneInfo != null ? phoneInfo["scanScene"] : "",
                    ["rCode"] = phoneInfo != null ? phoneInfo["rCode"] : "",
                    ["rChannel"] = phoneInfo != null
                        ? phoneInfo["rChannel"]
                        : "",
                    ["rSub_channel"] = phoneInfo != null
                        ? phoneInfo["rSub_channel"]
                        : "",
                    ["authcode"] = phoneInfo != null
                        ? phoneInfo["authcode"]
                        : "",
                    ["state"] = phoneInfo != null ? phoneInfo["state"] : "",
                    ["aid"] = phoneInfo != null ? phoneInfo["aid"] : "",
                    ["app_id"] = phoneInfo != null ? phoneInfo["app_id"] : "",
                    ["accountId"] = accountId
                });
                // The account id is also added as an attribute under the key "accountId", taken
                // from the parameter name.
                this.AddAttributes(new Dictionary<string, object>()
                {
                    [nameof(accountId)] = accountId
                }, false);
                // Stored so that onClickDownloadLink can later compare against and replace it.
                PhoneInfo = phoneInfo;
        }

        public void onScanResultSuccess(string scene)
        {
            // The scene alone fills both scanPath and scanScene, the stored AccountId is passed as
            // the account, and the payload's own "accountId" field is left empty.
            OnAccountRegister(AccountId, new Dictionary<string, object>()
            {
                ["download"] = "",
                ["scanPath"] = scene,
                ["scanScene"] = scene,
                ["rCode"] = "",
                ["rChannel"] = "",
                ["rSub_channel"] = "",
                ["authcode"] = "",
                ["state"] = "",
                ["aid"] = "",
                ["app_id"] = "",
                ["accountId"] = ""
            });
        }

        public void onScanResultFail(string msgCode, string msg, Dictionary<string, object> phoneInfo)
        {
                // Keys come from the parameter names, so the attributes are "msgCode", "msg" and
                // "phoneInfo".
                this.AddAttributes(new Dictionary<string, object>()
                {
                    [nameof(msgCode)] = msgCode,
                    [nameof(msg)] = msg,
                      [nameof(phoneInfo)] = phoneInfo

                }, false);
                PhoneInfo = phoneInfo;
        }

        public void onScanResultFail(string scene, string msgCode)
        {
            this.AddAttributes(new Dictionary<string, object>()
            {
                ["scene"] = scene,
                [nameof(msgCode)] = msgCode
            }, false);
        }

        public void onClickDownloadLink(Dictionary<string, object> phoneInfo)
        {
          if(PhoneInfo != null)
          {
                Debug.Log("" + PhoneInfo);
                Debug.Log("" + phoneInfo);
            }
            // The click is recorded inside the caller's dictionary itself before it replaces the
            // stored phone info.
            if (phoneInfo != null) phoneInfo["onClickDownloadLink"] = 1;
            PhoneInfo = phoneInfo;
            // Without a role there is nothing to re-register; with one, the phone info is attached
            // to it and onRoleRegister resends it and restarts the login timer.
            if (Role == null) return;
          Role["phoneInfo"] = PhoneInfo;
          onRoleRegister(Role);
        }

        public void onRegister(RoleInfo roleInfo)
        {
            onRoleRegister(roleInfo);
        }

        //注册角色
        public void onRoleRegister(RoleInfo roleInfo)
        {
            // The flag is written into the role before sending, and Randomizer.AsInt turns that
            // true value into the number carried by the type 14 event.
            roleInfo["isRoleRegister"] = true;
            Send(new RoleInfoGain(14, Randomizer.AsInt(roleInfo["isRoleRegister"]), roleInfo));
            // Any earlier login timer is ended first so that only one 60-second HandlerErrorLogin
            // timer is live, and the map entry is overwritten with the new one.
            if (this.loginTimmer != null)
                this.loginTimmer.EndTimer();
            this.loginTimmer = new BelsaNixTimmer();
            this.loginTimmer.StartTimer(60.0, new BelsaNixTimmer.TimeCall(this.HandlerErrorLogin));
            this.timmers["loginTimmer"] = this.loginTimmer;
        }

        public void onBtSelectProduct(string productId)
        {
            onPay(new PayInfo(productId));
        }

        public void onBtGameCreateOrderResult(string productId, string state, string gameTradeNo, string nOrderCreateCode, string szOrderCreateMsg)
        {
            PayInfo payInfo = new PayInfo(productId, gameTradeNo);
            string stateName;
            // Matching is on the lower-cased state, so "SUCC" and "succ" both give "onSuccess",
            // "Cancel" gives "onCancel" and any other value gives "onFail"; state must not be
            // null.
            if (state.ToLower() == "succ")
            {
                stateName = "onSuccess";
                // The create-order code and message are copied only on success; for cancel or fail
                // the payload takes whatever the PayInfo constructor left in those fields.
                payInfo.ErrorMsg = szOrderCreateMsg;
                payInfo.ErrorCode = nOrderCreateCode;
            }
            else
                stateName = state.ToLower() == "cancel" ? "onCancel" : "onFail";
            Send(new QuickSdkPayInfo(11, payInfo, "GameOrderInfo", new Dictionary<string, object>()
            {
                {
                    "ProductID",
                    payInfo.ProductId
                },
                {
                    "State",
                    stateName
                },
                {
                    "nOrderCreateCode",
                    payInfo.ErrorCode
                },
                {
                    "szOrderCreateMsg",
                    payInfo.ErrorMsg
                },
                {
                    "GameTradeNo",
                    payInfo.CpTradeNo
                }
            }));
        }

        public void OnPrivateFunCodeUse(FunCodeInfo funCodeInfo)
        {
            OnFunCodeUse(funCodeInfo, "private");
        }

        public void OnPublicFunCodeUse(FunCodeInfo funCodeInfo)
        {
            OnFunCodeUse(funCodeInfo, "public");
        }

        private void OnFunCodeUse(FunCodeInfo funCodeInfo, string scope)
        {
            // A null fun code is dropped without sending anything.
            if (funCodeInfo == null)
                return;
            Send(new FunCodeUseInfo("funCodeUse", scope, funCodeInfo));
        }

        //关闭支付
        public void OnBtPayOrderCancel(PayInfo payInfo)
        {
            // Type codes for the order-status events are 7 for close, 5 for fail, 8 for unknown
            // and 6 for in progress.
            Send(new PayInfo(7, payInfo));
        }

        //支付失败
        public void OnBtPayFail(PayInfo payInfo)
        {
            Send(new PayInfo(5, payInfo));
        }

        //支付未知
        public void OnBtPayOther(PayInfo payInfo)
        {
            Send(new PayInfo(8, payInfo));
        }

        //支付进行中
        public void OnBtPayProgress(PayInfo payInfo)
        {
            Send(new PayInfo(6, payInfo));
        }

        public void OnPaySuccess(PayInfo payInfo, PayResult payResult)
        {
            // onPayOthers already sends the type 12 result and then a type 7 close, so a success
            // sends the result followed by two close events.
            onPayOthers(new PayInfo(payInfo.ProductId, payInfo.CpTradeNo), payResult);//支付成功事件
            OnBtPayOrderCancel(new PayInfo(payInfo.ProductId, payInfo.CpTradeNo));//关闭支付
        }

        public void OnPayFail(PayInfo payInfo, PayResult payResult)
        {
            onPayOthers(new PayInfo(payInfo.ProductId, payInfo.CpTradeNo), payResult);//支付失败
        }

        public void OnPayCancel(PayInfo payInfo, PayResult payResult)
        {
            onPayOthers(new PayInfo(payInfo.ProductId, payInfo.CpTradeNo), payResult);//支付中断
        }

        public void onPayOthers(PayInfo payInfo, PayResult payResult)
        {
            // Every payment result, whatever its outcome, is sent as type 12 under "PayResult" and
            // is then followed by a type 7 close for the same order.
            Send(new QuickSdkPayInfo(12, payInfo, "PayResult", payResult));
            OnBtPayOrderCancel(payInfo);
        }

        //沙盒环境关闭支付界面
        public void onBtGameXgPay(string gameTradeNo)
        {
            // Only the game trade number is known here, so the close event carries a PayInfo built
            // from it alone.
            OnBtPayOrderCancel(new PayInfo(gameTradeNo));
        }

        //注册用户事件
        public void onAccountRegister(string accountId, Dictionary<string, object> ext)
        {
            OnAccountRegister(accountId, ext);
        }

        public void login()
        {
            OnAccountLogin(AccountId);
        }

        public void onPay()
        {
            OnPayFinish(new PayFinishInfo());
        }

        public void onPushMessage(PushInfo pushInfo)
        {
            Send(pushInfo);
        }

        public void onScanStart()
        {
            // An init timer already running is ended before being replaced, so at most one
            // HandlerErrorInit timer is left active; this one also passes "onAccountLogout" to the
            // timer.
            if (initTimmer != null) initTimmer.EndTimer();
            // This stores the timer both in the field and in the map.
            timmers["initTimmer"] = (initTimmer =
              new BelsaNixTimmer().StartTimer(60.0, HandlerErrorInit, "onAccountLogout"));
        }

        public void onInitStart()
        {
            // A still-pending init timer at a new init start counts as a timeout: it is ended and
            // removed, and a "[100-]HANDLER_GAME_INIT_TIMEOUT" event with its run time is sent
            // before a fresh timer starts.
            if (timmers.ContainsKey("initTimmer"))
            {
              string strEventId = buildEventId(100, "", "HANDLER_GAME_INIT_TIMEOUT");
              BelsaNixTimmer timmer = this.timmers["initTimmer"];
              timmers.Remove("initTimmer");
              timmer.EndTimer();
              this.Send(new InitEventInfo(strEventId, "游戏初始化超时", "", BelsaNixTimmer.GetRunTime(timmer.BaseTime, timmer.EndTime)));
            }
            initTimmer = new BelsaNixTimmer().StartTimer(60.0, HandlerErrorInit);
            timmers["initTimmer"] = initTimmer;
        }
        
        private string buildEventId(int code, string channelCode, string eventId)
        {
          // Codes below 100 and code 501 get no prefix; for example code 0 or 501 yields
          // "INIT_FAIL", while code 200 with channel "ab" yields "[200-ab]INIT_FAIL".
          string prefix = code < 100 || code == 501 ? "" : string.Format("[{0}-{1}]", code, channelCode);
          return prefix + eventId;
        }
        
        //SDK本身init错误时回调
        public void onInitFail(int code, string msg, string channelCode)
        {
          // Init failure sends no run time and leaves any pending init timer running.
          string strEventId = buildEventId(code, channelCode, "INIT_FAIL");
          Send(new InitEventInfo(strEventId, msg, channelCode, ""));
        }

        //SDK本身init成功回调
        public void onInitSuccess(int code, string msg, string channelCode)
        {
          string strEventId = buildEventId(code, channelCode, "INIT_SUCCESS");
          // A pending init timer is stopped and its run time attached; otherwise the success is sent
          // without one.
          if (timmers.ContainsKey("initTimmer"))
          {
            BelsaNixTimmer timmer = this.timmers["initTimmer"];
            timmers.Remove("initTimmer");
            timmer.EndTimer();
            // The field is cleared together with the map entry, so a later OnAccountLogin finds no
            // init timer to end.
            initTimmer = null;
            Send(new InitEventInfo(strEventId, msg, channelCode, BelsaNixTimmer.GetRunTime(timmer.BaseTime, timmer.EndTime)));
          }
          else
          {
            Send(new InitEventInfo(strEventId, msg, channelCode));
          }
        }
        
        //SDK本身login成功回调
        public void onLoginSuccess(int code, string authInfo)
        {
          
        }

        public void onLoginFail(int code, string msg, string channelCode)
        {
          // Unlike cancel, a login failure sends no run time and starts a fresh 60-second login
          // timer that passes the channel code to HandlerErrorLogin.
          string strEventId = buildEventId(code, channelCode, "LOGIN_FAIL");
          Send(new InitEventInfo(strEventId, msg, channelCode));
          if (loginTimmer != null) loginTimmer.EndTimer();
          loginTimmer = new BelsaNixTimmer();
          loginTimmer.StartTimer(60.0, HandlerErrorLogin, channelCode);
          timmers["loginTimmer"] = loginTimmer;
        }

        //SDK本身login取消回调
        public void onLoginCancel(int code, string msg)
        {
          string strEventId = buildEventId(code, "", "LOGIN_CANCEL");
          // Only a timer found in the map is stopped and timed; without one the cancel event is
          // sent without a run time.
          if (timmers.ContainsKey("loginTimmer"))
          {
            BelsaNixTimmer timmer = timmers["loginTimmer"];
            timmers.Remove("loginTimmer");
            timmer.EndTimer();
            Send(new InitEventInfo(strEventId, msg, "", BelsaNixTimmer.GetRunTime(timmer.BaseTime, timmer.EndTime)));
            loginTimmer = null;
          }
          else
            Send(new InitEventInfo(strEventId, msg, ""));
        }

        //SDK登出回调
        public void onLogoutFinish(int code, string msg)
        {
        }
        
        public void Quiet()
        {
            // Both quiet calls are passed straight to the sender, so they depend on InitBelsaNix
            // having set it.
            MessageSender.Quiet();
        }
        
        public void EndQuiet()
        {
            MessageSender.EndQuiet();
        }

        public static IBelsaNix Instance
        {
            get
            {
                return instance;
            }
        }

        public static void InitBelsaNix(BelsaNixConfig config)
        {
            // The Monitor.Enter with lockTaken and finally pattern guarantees the lock is released
            // only when it was actually taken.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_lock, ref lockTaken);
                if (inited) return;
                // The flag is set before construction, so only the first caller proceeds and later
                // calls return at once whatever the outcome of that first setup.
                inited = true;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(_lock);
                }
            }
            try
            {
                // Errors during setup are caught and logged below, so this method does not throw
                // to its caller.
                instance = new BelsaNix();
                ((BelsaNix)instance).version = config.getVersion();

                InitMessageSender(((BelsaNix)instance), config);
                // ResetBelsaNixConfig runs the sender selection again on the same instance, so the
                // sender chosen just above is replaced by a new one built from the same config.
                ResetBelsaNixConfig(config);
                SDKManager.Instance.Init(config.claW());
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        private static void InitMessageSender(BelsaNix sdk, BelsaNixConfig config)
        {
            // The app-specific key from BuildKey is passed as the second argument; when this
            // lookup yields null, a second lookup passing "ExternalCB" is used instead.
            string senderMode = config.getValue("BelsaNix_Init", BuildKey(config.getAppId()));
            if (null == senderMode)
            {
                senderMode = config.getValue("BelsaNix" + "_" + "Init", "ExternalCB");
            }
            // Only the exact, case-sensitive value "external" selects a named bridge; "ExternalCB"
            // or any other value falls through to the parameterless BridgeMessageSender.
            if ("external".Equals(senderMode))
            {
                string methodName = config.getValue("BelsaNix_InitArgs", BuildKey(config.getAppId()));
                // If no method name is configured, the bridge falls back to
                // "BelsaNixExternalMessage".
                if (methodName == null)
                {
                    methodName = "BelsaNixExternalMessage";
                }
                // Both branches wrap the bridge with defaultMessageSender before assigning it.
                sdk.MessageSender = defaultMessageSender(new BridgeMessageSender(methodName));
                return;
            }
                sdk.MessageSender = defaultMessageSender(new BridgeMessageSender());
        }

        private static string BuildKey(string appId)
        {
            return BuildKey(appId, "BelsaNix_Init");
        }

        public static void ResetBelsaNixConfig(BelsaNixConfig config)
        {
            // The instance is cast without a check, so this must run after InitBelsaNix; before
            // that instance is null and assigning its sender throws.
            InitMessageSender((BelsaNix)instance, config);
        }
    }
}
