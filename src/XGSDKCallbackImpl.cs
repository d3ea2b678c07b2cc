/*
 * Receives the SDK's callbacks for init, login, payment, binding, sharing, questionnaires,
 * permissions and similar events, and passes each one on to the game's Platform singleton. Most
 * handlers first move to the main thread with MainThread.runOnMainThread. There they call
 * Platform.Instance directly if it exists; otherwise they park a closure in a matching
 * PersistentObjects field so the event can be replayed once the platform is up. Each field holds a
 * single closure, so a second event of the same kind before replay replaces the first. A few
 * handlers break this pattern: some run on the calling thread, some filter by channel code, and
 * some only log.
 */
using System;
using System.Collections.Generic;
using GPMSDK;
using Google.MiniJSON;
using UnityEngine;
using ZALRARIX;

public class XGSDKCallbackImpl : ZALRARIX.ICallback
{
	public void OnInitSuccess()
	{
		// Moving to the main thread first means the Platform.Instance check and the call both
		// happen there.
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.XGInitialized = true;
				Platform.Instance.OnInitSuccess();
			}
			else
			{
				// Replayed once the platform exists, setting XGInitialized as the direct path does.
				PersistentObjects.OnXGInitSuccess = delegate()
				{
					Platform.Instance.XGInitialized = true;
					Platform.Instance.OnInitSuccess();
				};
			}
		});
	}

	public void OnInitFail(int code, string msg, string channelCode)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.XGInitialized = false;
				// The channel comes from XGVSDK.GetXGChannelCode() when this code runs; on the
				// deferred path that is at replay time. The deferred path does not touch
				// XGInitialized.
				HeroPlatform heroPlatform = new HeroPlatform(XGVSDK.GetXGChannelCode());
				Platform.Instance.OnInitFail(code, msg, heroPlatform);
			}
			else
			{
				// The captured code and msg keep their original values until replay. The closure
				// dereferences Platform.Instance, so it may only run after that is set.
				PersistentObjects.OnXGInitFail = delegate()
				{
					HeroPlatform heroPlatform = new HeroPlatform(XGVSDK.GetXGChannelCode());
					Platform.Instance.OnInitFail(code, msg, heroPlatform);
				};
			}
		});
	}

	public void OnLoginSuccess(string authInfo)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnLoginSuccess(authInfo);
			}
			else
			{
				PersistentObjects.OnXGLoginSuccess = delegate()
				{
					Platform.Instance.OnLoginSuccess(authInfo);
				};
			}
		});
	}

	public void OnLoginFail(int code, string msg, string channelCode)
	{
		MainThread.runOnMainThread(delegate()
		{
			// Built before the branch, so the deferred closure reuses the channel read when the
			// callback arrived, not the one current at replay.
			HeroPlatform heroPlatform = new HeroPlatform(XGVSDK.GetXGChannelCode());
			if (Platform.Instance != null)
			{
				Platform.Instance.OnLoginFail(code, msg, heroPlatform);
			}
			else
			{
				PersistentObjects.OnXGLoginFail = delegate()
				{
					Platform.Instance.OnLoginFail(code, msg, heroPlatform);
				};
			}
		});
	}

	public void OnLoginCancel()
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnLoginCancel();
			}
			else
			{
				PersistentObjects.OnXGLoginCancel = delegate()
				{
					Platform.Instance.OnLoginCancel();
				};
			}
		});
	}

	public void OnLogoutSuccess()
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnLogoutSuccess();
			}
			else
			{
				PersistentObjects.OnXGLogoutSuccess = delegate()
				{
					Platform.Instance.OnLogoutSuccess();
				};
			}
		});
	}

	public void OnLogoutFail(int code, string msg)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnLogoutFail(code, msg);
			}
			else
			{
				PersistentObjects.OnXGLogoutFail = delegate()
				{
					Platform.Instance.OnLogoutFail(code, msg);
				};
			}
		});
	}

	public void OnPaySuccess(PayResult payResult)
	{
		// Success, fail, cancel, others and progress each have their own slot, so different
		// outcomes can wait side by side. Repeated events of one kind before replay keep only the
		// latest payResult.
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnPaySuccess(payResult);
			}
			else
			{
				PersistentObjects.OnXGPaySuccess = delegate()
				{
					Platform.Instance.OnPaySuccess(payResult);
				};
			}
		});
	}

	public void OnPayFail(PayResult payResult)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnPayFail(payResult);
			}
			else
			{
				PersistentObjects.OnXGPayFail = delegate()
				{
					Platform.Instance.OnPayFail(payResult);
				};
			}
		});
	}

	public void OnPayCancel(PayResult payResult)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnPayCancel(payResult);
			}
			else
			{
				PersistentObjects.OnXGPayCancel = delegate()
				{
					Platform.Instance.OnPayCancel(payResult);
				};
			}
		});
	}

	public void OnPayOthers(PayResult payResult)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnPayOthers(payResult);
			}
			else
			{
				PersistentObjects.OnXGPayOthers = delegate()
				{
					Platform.Instance.OnPayOthers(payResult);
				};
			}
		});
	}

	public void OnPayProgress(PayResult payResult)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnPayProgress(payResult);
			}
			else
			{
				PersistentObjects.OnXGPayProgress = delegate()
				{
					Platform.Instance.OnPayProgress(payResult);
				};
			}
		});
	}

	public void OnExit()
	{
		// Runs on the SDK's calling thread, with no switch to the main thread.
		if (Platform.Instance != null)
		{
			Platform.Instance.OnExit();
		}
		else
		{
			PersistentObjects.OnXGExit = delegate()
			{
				Platform.Instance.OnExit();
			};
		}
	}

	public void OnNoChannelExit()
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnNoChannelExit();
			}
			else
			{
				// Shares the OnXGExit slot with OnExit, so whichever of the two arrives last
				// before replay is the one kept.
				PersistentObjects.OnXGExit = delegate()
				{
					Platform.Instance.OnNoChannelExit();
				};
			}
		});
	}

	public void OnExchangeGiftCodeSuccess()
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnExchangeGiftCodeSuccess();
			}
			else
			{
				PersistentObjects.OnXGExchangeGiftCodeSuccess = delegate()
				{
					Platform.Instance.OnExchangeGiftCodeSuccess();
				};
			}
		});
	}

	public void OnExchangeGiftCodeFail(int code, string msg)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnExchangeGiftCodeFail(code, msg);
			}
			else
			{
				PersistentObjects.OnXGExchangeGiftCodeFail = delegate()
				{
					Platform.Instance.OnExchangeGiftCodeFail(code, msg);
				};
			}
		});
	}

	public void OnSendBindCaptchaSuccess()
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnSendBindCaptchaSuccess();
			}
			else
			{
				PersistentObjects.OnXGSendBindCaptchaSuccess = delegate()
				{
					Platform.Instance.OnSendBindCaptchaSuccess();
				};
			}
		});
	}

	public void OnSendBindCaptchaFail(int code, string msg)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnSendBindCaptchaFail(code, msg);
			}
			else
			{
				PersistentObjects.OnXGSendBindCaptchaFail = delegate()
				{
					Platform.Instance.OnSendBindCaptchaFail(code, msg);
				};
			}
		});
	}

	public void OnBindMobileSuccess()
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnBindMobileSuccess();
			}
			else
			{
				PersistentObjects.OnXGBindMobileSuccess = delegate()
				{
					Platform.Instance.OnBindMobileSuccess();
				};
			}
		});
	}

	public void OnBindMobileFail(int code, string msg)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnBindMobileFail(code, msg);
			}
			else
			{
				PersistentObjects.OnXGBindMobileFail = delegate()
				{
					Platform.Instance.OnBindMobileFail(code, msg);
				};
			}
		});
	}

	public void OnShareSuccess()
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnShareSuccess();
			}
			else
			{
				PersistentObjects.OnXGShareSuccess = delegate()
				{
					Platform.Instance.OnShareSuccess();
				};
			}
		});
	}

	public void OnShareFail(string errorInfoStr)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnShareFail(errorInfoStr);
			}
			else
			{
				PersistentObjects.OnXGShareFail = delegate()
				{
					Platform.Instance.OnShareFail(errorInfoStr);
				};
			}
		});
	}

	public void OnXGGenericCallBack(int code, string methodName, string result)
	{
	}

	public void OnDoFreshQuestionnaire(string questionnaireName)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnDoFreshQuestionnaire(questionnaireName);
			}
			else
			{
				PersistentObjects.OnXGDoFreshQuestionnaire = delegate()
				{
					Platform.Instance.OnDoFreshQuestionnaire(questionnaireName);
				};
			}
		});
	}

	public void OnDoFinishQuestionnaire(string giftInfo)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnDoFinishQuestionnaire(giftInfo);
			}
			else
			{
				PersistentObjects.OnXGDoFinishQuestionnaire = delegate()
				{
					Platform.Instance.OnDoFinishQuestionnaire(giftInfo);
				};
			}
		});
	}

	public void OnGetBindInfoByUid(int code, string msg)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				// Calls Platform's lower-case onGetBindInfoByUid; the mobile variant below follows
				// the same pattern.
				Platform.Instance.onGetBindInfoByUid(code, msg);
			}
			else
			{
				PersistentObjects.OnXGGetBindInfoByUid = delegate()
				{
					Platform.Instance.onGetBindInfoByUid(code, msg);
				};
			}
		});
	}

	public void OnGetBindInfoByMobile(int code, string msg)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.onGetBindInfoByMobile(code, msg);
			}
			else
			{
				PersistentObjects.OnXGGetBindInfoByMobile = delegate()
				{
					Platform.Instance.onGetBindInfoByMobile(code, msg);
				};
			}
		});
	}

	public void OnRequestPermissionSuccess(string permissionName)
	{
		// Renamed on the way through: the request-permission callbacks map to Platform's
		// OnPermissionSuccess and OnPermissionFail.
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnPermissionSuccess(permissionName);
			}
			else
			{
				PersistentObjects.OnXGPermissionSuccess = delegate()
				{
					Platform.Instance.OnPermissionSuccess(permissionName);
				};
			}
		});
	}

	public void OnRequestPermissionFail(int code, string permissionName)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.OnPermissionFail(code, permissionName);
			}
			else
			{
				PersistentObjects.OnXGPermissionFail = delegate()
				{
					Platform.Instance.OnPermissionFail(code, permissionName);
				};
			}
		});
	}

	public void OnAnnounceResult(int code, string msg, Dictionary<string, object> result)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				// Only the result dictionary is passed on; code and msg are not.
				Platform.Instance.OnGetAnnounceSuccess(result);
			}
			else
			{
				PersistentObjects.onGetAnnounceSuccess = delegate()
				{
					Platform.Instance.OnGetAnnounceSuccess(result);
				};
			}
		});
	}

	public void OnProductsInfo(int code, string msg, List<ZALRARIX.ProductInfo> result)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				// Platform.Instance decides between the direct and deferred paths, but the work is
				// done by LoginMgr's PayManager with the status code and product list.
				LoginMgr.Instance.PayManager.RequestProductsInfo(code, result);
			}
			else
			{
				PersistentObjects.OnXGProductsInfo = delegate()
				{
					LoginMgr.Instance.PayManager.RequestProductsInfo(code, result);
				};
			}
		});
	}

	public void OnAddMask()
	{
	}

	public void OnRemoveMask()
	{
	}

	public void OnHeadsetAvailable(bool isAvailable)
	{
		// Only logs the headset state; nothing is passed on.
		Debug.Log("bt connect state:" + isAvailable);
	}

	public void OnGetAccountBehaviorSuccess(string jsonData)
	{
		// Runs on the calling thread and only for channel codes 150 and 1500. MiniJSON's result is
		// cast with as, so anything other than a JSON object arrives as null.
		if (XGVSDK.GetChannelCode() == "150" || XGVSDK.GetChannelCode() == "1500")
		{
			LoginMgr.Instance.OnGetAccountBehaviorInDortalix(Json.Deserialize(jsonData) as Dictionary<string, object>);
		}
	}

	public void OnGetAccountBehaviorFail(int code, string msg)
	{
		Debug.Log("OnGetAccountBehaviorFail code:" + code + " msg:" + msg);
	}

	public void OnGetAccountInfoSuccess(string jsonStr)
	{
		// Parsing and the direct calls below run on the calling thread; only the deferral is
		// scheduled on the main thread.
		Dictionary<string, object> dictionary = Json.Deserialize(jsonStr) as Dictionary<string, object>;
		if (dictionary != null)
		{
			int bindState = 0;
			// The indexer throws if isBinded is missing. A value that is not an integer, such as
			// true (which gives "True"), skips all handling. For {"isBinded":1} the string is "1",
			// so bindState becomes 1.
			if (int.TryParse(dictionary["isBinded"].ToString(), out bindState))
			{
				string channelCode = XGVSDK.GetChannelCode();
				// Only these five channels react; 804 appears here but not in the unbind handlers.
				if (channelCode == "150" || channelCode == "1500" || channelCode == "810" || channelCode == "804" || channelCode == "1910")
				{
					// 1 calls isHaveBindAccount; any other integer, 0 included, calls
					// noHaveBindAccount.
					if (bindState == 1)
					{
						if (Platform.Instance != null)
						{
							Platform.Instance.LoginPlatform.isHaveBindAccount();
						}
						else
						{
							// The switch to the main thread here only stores the closure; the
							// LoginPlatform call happens when it is replayed.
							MainThread.runOnMainThread(delegate()
							{
								PersistentObjects.OnXGLaunchGetInfoSuccess = delegate()
								{
									Platform.Instance.LoginPlatform.isHaveBindAccount();
								};
							});
						}
					}
					else if (Platform.Instance != null)
					{
						Platform.Instance.LoginPlatform.noHaveBindAccount();
					}
					else
					{
						MainThread.runOnMainThread(delegate()
						{
							PersistentObjects.OnXGLaunchGetInfoSuccess = delegate()
							{
								Platform.Instance.LoginPlatform.noHaveBindAccount();
							};
						});
					}
				}
			}
		}
		else
		{
			// Input that is not a JSON object is logged and triggers a fresh request through
			// XGVSDK.GetAccountInfo.
			Debug.Log("isBinded payLoad null ");
			XGVSDK.GetAccountInfo(string.Empty, "jdoe");
		}
	}

	public void OnGetAccountInfoFail(int code, string msg)
	{
		// Records the platform built from XGVSDK.GetChannelCode(), not the XG channel code used
		// elsewhere, as the session's curPlatform string.
		HeroPlatform heroPlatform = new HeroPlatform(XGVSDK.GetChannelCode());
		Singleton<GameSessionManager>.Instance.Value.curPlatform = heroPlatform.toString();
		Debug.Log("OnGetAccountInfoFail code:" + code + " msg:" + msg);
	}

	public void OnBindAccountSuccess()
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.LoginPlatform.bindAccountSus();
			}
			else
			{
				PersistentObjects.OnXGLaunchBindAccountSuccess = delegate()
				{
					Platform.Instance.LoginPlatform.bindAccountSus();
				};
			}
		});
	}

	public void OnBindAccountFail(int code, string msg)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.LoginPlatform.bindAccountFail(code, msg);
			}
			else
			{
				PersistentObjects.OnXGLaunchBindAccountFail = delegate()
				{
					Platform.Instance.LoginPlatform.bindAccountFail(code, msg);
				};
			}
		});
	}

	public void OnUnbindAccountSuccess()
	{
		MainThread.runOnMainThread(delegate()
		{
			string channelCode = XGVSDK.GetChannelCode();
			// For these four channels the result goes to LoginMgr's UnBindAccountEvent with false,
			// and Platform is bypassed. Other channels use the usual direct-or-deferred path.
			if (channelCode == "150" || channelCode == "1500" || channelCode == "810" || channelCode == "1910")
			{
				if (LoginMgr.Instance.UnBindAccountEvent != null)
				{
					LoginMgr.Instance.UnBindAccountEvent(false);
					// Clearing after the call makes the event fire once: a later unbind result
					// finds it null and does nothing.
					LoginMgr.Instance.UnBindAccountEvent = null;
				}
			}
			else if (Platform.Instance != null)
			{
				Platform.Instance.LoginPlatform.unBindAccountSus();
			}
			else
			{
				PersistentObjects.OnXGLaunchUnBindAccountSuccess = delegate()
				{
					Platform.Instance.LoginPlatform.unBindAccountSus();
				};
			}
		});
	}

	public void OnUnbindAccountFail(int code, string msg)
	{
		MainThread.runOnMainThread(delegate()
		{
			string channelCode = XGVSDK.GetChannelCode();
			if (channelCode == "150" || channelCode == "1500" || channelCode == "810" || channelCode == "1910")
			{
				if (LoginMgr.Instance.UnBindAccountEvent != null)
				{
					// Same channel list as the success handler, but passes true where that one
					// passes false.
					LoginMgr.Instance.UnBindAccountEvent(true);
					LoginMgr.Instance.UnBindAccountEvent = null;
				}
			}
			else if (Platform.Instance != null)
			{
				Platform.Instance.LoginPlatform.unBindAccountFail(code, msg);
			}
			else
			{
				PersistentObjects.OnXGLaunchUnBindAccountFail = delegate()
				{
					Platform.Instance.LoginPlatform.unBindAccountFail(code, msg);
				};
			}
		});
	}

	public void OnGetIPRegionSuccess(Dictionary<string, string> regionData)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.LoginPlatform.getIPRegionSus(regionData);
			}
			else
			{
				PersistentObjects.OnXGGetIPRegionSuccess = delegate()
				{
					Platform.Instance.LoginPlatform.getIPRegionSus(regionData);
				};
			}
		});
	}

	public void OnGetIPRegionFail(int code, string msg)
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.LoginPlatform.getIPRegionFail(code, msg);
			}
			else
			{
				PersistentObjects.OnXGGetIPRegionFail = delegate()
				{
					Platform.Instance.LoginPlatform.getIPRegionFail(code, msg);
				};
			}
		});
	}

	public void OnFillAgeSuccess(string ageString)
	{
		// ageString is passed on unparsed to LoginPlatform.fillAgeSuccess.
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.LoginPlatform.fillAgeSuccess(ageString);
			}
			else
			{
				PersistentObjects.OnXGFillAgeSuccess = delegate()
				{
					Platform.Instance.LoginPlatform.fillAgeSuccess(ageString);
				};
			}
		});
	}

	public void OnFillAgeCancel()
	{
		MainThread.runOnMainThread(delegate()
		{
			if (Platform.Instance != null)
			{
				Platform.Instance.LoginPlatform.fillAgeCancel();
			}
			else
			{
				PersistentObjects.OnXGFillAgeCancel = delegate()
				{
					Platform.Instance.LoginPlatform.fillAgeCancel();
				};
			}
		});
	}

	public void OnEnterGameStoreSuccess(string ageString)
	{
		// Platform.Instance is checked on the calling thread before the switch to the main thread,
		// and the deferred closure is stored without one. Exceptions raised while checking,
		// scheduling or storing are logged through OperationLog instead of reaching the SDK.
		try
		{
			if (Platform.Instance != null)
			{
				MainThread.runOnMainThread(delegate()
				{
					Platform.Instance.LoginPlatform.enterGameStoreSus(ageString);
				});
			}
			else
			{
				PersistentObjects.OnXGEnterGameStoreSuccess = delegate()
				{
					Platform.Instance.LoginPlatform.enterGameStoreSus(ageString);
				};
			}
		}
		catch (Exception e)
		{
			OperationLog.writeLogErr(string.Concat("onEnterGameStoreSus exception = ", e));
		}
	}

	/// <summary>
	/// Same shape as OnEnterGameStoreSuccess, with no argument to pass on.
	/// </summary>
	public void OnEnterGameStoreFail()
	{
		try
		{
			if (Platform.Instance != null)
			{
				MainThread.runOnMainThread(delegate()
				{
					Platform.Instance.LoginPlatform.enterGameStoreFail();
				});
			}
			else
			{
				PersistentObjects.OnXGEnterGameStoreFail = delegate()
				{
					Platform.Instance.LoginPlatform.enterGameStoreFail();
				};
			}
		}
		catch (Exception e)
		{
			OperationLog.writeLogErr(string.Concat("onEnterGameStoreFail exception = ", e));
		}
	}
}
