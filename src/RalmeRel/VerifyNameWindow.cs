/*
 * Real-name verification window: it takes a name and an 18-character ID number, stores them in
 * BaseData for later login and register requests, and asks VerityNameController to verify them.
 * The controller reports back through AuthSuccess or AuthFail, which send statistics and open the
 * next window depending on the result code and the teen-pattern flag. OnInit must run before
 * OnShow and the buttons, since it creates the controller and data object and wires the input and
 * button listeners.
 */
using System.Text;
using Core;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using RalmeRel.Utils;

namespace RalmeRel
{
	public class VerifyNameWindow : BaseView
	{
		private VerityNameController Controller
		{
			get
			{
				return this.m_controller;
			}
		}

		/// <summary>
		/// Same steps as the close button: set the teen pattern, close this view and open
		/// AddictPreventionWindow.
		/// </summary>
		public override void OnClose()
		{
			UserSdkMgr.userSdkMgr.SetIsTeenPattern(true);
			UIManager.view.OnCloseView(this);
			UIManager.view.OnShowView("PelriDor/AddictPreventionWindow");
		}

		public override void OnInit()
		{
			this.m_controller = new VerityNameController(this);
			this.verifyNameData = new VerifyNameData();
			// Starts one screen width to the left, out of view; OnShow moves it back to the
			// origin.
			this.m_Root.localPosition = new Vector3(-Screen.currentResolution.width, 0f, 0f);
			this.m_NameInpuField.onValueChanged.AddListener(new UnityAction<string>(this.__OnNameValueChange));
			this.m_IDNumberInpuField.onValueChanged.AddListener(new UnityAction<string>(this.__OnIDNumberValueChange));
			this.m_CloseButtton.onClick.AddListener(new UnityAction(this.__OnClickCloseButton));
			this.m_GoBackButtton.onClick.AddListener(new UnityAction(this.__OnClickBackButton));
			this.m_ConfirmButton.onClick.AddListener(new UnityAction(this.__OnClickConfirmButton));
			this.nameClearBtn.onClick.AddListener(new UnityAction(this.__OnClickNameClearButton));
			this.idNumberClearBtn.onClick.AddListener(new UnityAction(this.__OnClickIDNumberClearButton));
		}

		public override void OnShow(object data)
		{
			// Start of the time measured for the statistics in AuthSuccess.
			this.authStartTime = DateTimeHelper.getCurrentSecond();
			if (this.m_Root)
			{
				this.m_Root.localPosition = new Vector3(0f, 0f, 0f);
			}
			this.titleText.text = BaseData.GetChannelRealName(CPlatformSdk.GetInstance().GetPlatformType());
			this.titleLogo.sprite = ResourceMapManager.GetSprite("xd_logo");
		}

		/// <summary>
		/// Shows the clear button only while the field has text.
		/// </summary>
		private void __OnNameValueChange(string value)
		{
			if (StringUtil.isEmpty(value))
			{
				this.nameClearBtn.gameObject.SetActive(false);
			}
			else
			{
				this.nameClearBtn.gameObject.SetActive(true);
			}
		}

		private void __OnIDNumberValueChange(string value)
		{
			if (StringUtil.isEmpty(value))
			{
				this.idNumberClearBtn.gameObject.SetActive(false);
			}
			else
			{
				this.idNumberClearBtn.gameObject.SetActive(true);
			}
		}

		private void __OnClickCloseButton()
		{
			UserSdkMgr.userSdkMgr.SetIsTeenPattern(true);
			UIManager.view.OnCloseView(this);
			UIManager.view.OnShowView("PelriDor/AddictPreventionWindow");
		}

		private void __OnClickBackButton()
		{
			// Opens the main window without closing this one.
			UIManager.view.OnShowView("PelriDor/GameMainWindow");
		}

		/// <summary>
		/// Checks run in order: an empty name shows string 66, an empty ID number shows string 67,
		/// and only an ID number of exactly 18 characters goes on to the request.
		/// </summary>
		private void __OnClickConfirmButton()
		{
			this.verifyNameData.realName = this.m_NameInpuField.text;
			this.verifyNameData.idCardNumber = this.m_IDNumberInpuField.text;
			if (StringUtil.isEmpty(this.verifyNameData.realName))
			{
				this.verifyErrorText.text = BaseData.GetString(66);
				UIManager.view.OnShowNotice(BaseData.GetString(66));
			}
			else
			{
				if (StringUtil.isEmpty(this.verifyNameData.idCardNumber))
				{
					this.verifyErrorText.text = BaseData.GetString(67);
					UIManager.view.OnShowNotice(BaseData.GetString(67));
				}
				else
				{
					if (!StringUtil.isEmpty(this.verifyNameData.realName) && !StringUtil.isEmpty(this.verifyNameData.idCardNumber) && this.verifyNameData.idCardNumber.Length == 18)
					{
						// These globals are read later by HttpUntil.GetLoginParamstring and
						// GetRegisterParamstring, and the new 12-character loginSequenceId
						// replaces the one other builders send.
						BaseData.IsWeiguan = 1;
						BaseData.VerifyName = this.verifyNameData.realName;
						BaseData.VerifyIdNumber = this.verifyNameData.idCardNumber;
						BaseData.loginSequenceId = RandomString.GetInst().RandomGet(true, true, false, false, "", 12);
						VerityNameBean verityNameBean = new VerityNameBean();
						verityNameBean.clientVersion = BaseData.CLIENT_PASSPORT_VERSION;
						verityNameBean.fromid = BaseData.m_strAppId;
						verityNameBean.deviceId = BaseData.DEVICE_ID;
						verityNameBean.loginSequenceId = BaseData.loginSequenceId;
						verityNameBean.channelCode = BaseData.ChannelType;
						verityNameBean.passportId = "";
						verityNameBean.userName = this.verifyNameData.realName;
						verityNameBean.identityId = this.verifyNameData.idCardNumber;
						verityNameBean.currPageType = "authPage";
						verityNameBean.prePageType = "authCall";
						// Reads LastPageType before m_LastPageType is set to authPage below.
						verityNameBean.lastPageType = BaseData.LastPageType;
						verityNameBean.loginToken = CacheDataMgr.cacheDataMgr.GetToken();
						BaseData.m_LastPageType = "authPage";
						this.Controller.GetVerifyCardIDData(verityNameBean);
					}
				}
			}
		}

		public void AuthSuccess(long code, string msg)
		{
			// Example: shown at second 1000 and verified at 1045 gives 45, sent as both usage and
			// finish duration.
			long authDuration = DateTimeHelper.getCurrentSecond() - this.authStartTime;
			this.__ReportResultAuthentication(1);
			LowAgeBean lowAgeBean = new LowAgeBean();
			lowAgeBean.prePageType = "authPage";
			lowAgeBean.userUnderage = 0;
			lowAgeBean.userAge = 18;
			lowAgeBean.currPageType = "LowageWindow";
			lowAgeBean.identityStatus = (int)code;
			lowAgeBean.pcProvince = "";
			lowAgeBean.pcCity = "";
			lowAgeBean.usageDuration = (int)authDuration;
			lowAgeBean.finishDuration = (int)authDuration;
			StatReportMgr.Instance.ReportLowAge(lowAgeBean);
			// Result code 0 opens LowageWindow; any other code opens AddictPreventionWindow if the
			// teen pattern is set, which closing this window does, or else reports full age and
			// opens AdultWindow.
			if (code == 0L)
			{
				UIManager.view.OnShowView("PelriDor/LowageWindow");
			}
			else
			{
				bool isTeenPattern = UserSdkMgr.userSdkMgr.GetIsTeenPattern();
				if (isTeenPattern)
				{
					UIManager.view.OnShowView("PelriDor/AddictPreventionWindow");
				}
				else
				{
					FullAgeBean fullAgeBean = new FullAgeBean();
					fullAgeBean.loginToken = CacheDataMgr.cacheDataMgr.GetToken();
					fullAgeBean.prePageType = "authPage";
					fullAgeBean.currPageType = "AdultWindow";
					fullAgeBean.identityStatus = (int)code;
					fullAgeBean.userUnderage = 0;
					fullAgeBean.userAge = 18;
					fullAgeBean.usageDuration = (int)authDuration;
					fullAgeBean.finishDuration = (int)authDuration;
					StatReportMgr.Instance.ReportFullAge(fullAgeBean);
					UIManager.view.OnShowView("PelriDor/AdultWindow");
				}
			}
			// Set on every success path; GetLoginParamstring sends it as uiType and
			// GetAutoLoginParamstring as loginSwitchType under switch "2".
			BaseData.LoginSwitchType = 7;
		}

		public void AuthFail(long code, string msg)
		{
			// Code 100002 has its own message; any other code looks up "startWith_" plus the code,
			// for example startWith_100003, while the notice always shows the server's text.
			if (code == 100002L)
			{
				this.verifyErrorText.text = BaseData.GetString(63);
			}
			else
			{
				this.verifyErrorText.text = UINameConstant.getString("startWith_" + code);
			}
			UIManager.view.OnShowNotice(msg);
			this.__ReportResultAuthentication(2);
		}

		/// <summary>
		/// Result 1 is sent from AuthSuccess and 2 from AuthFail.
		/// </summary>
		private void __ReportResultAuthentication(int result)
		{
			ReportAntiAddictionBean reportAntiAddictionBean = new ReportAntiAddictionBean();
			reportAntiAddictionBean.result = result;
			reportAntiAddictionBean.prePageType = BaseData.LastPageType;
			reportAntiAddictionBean.currPageType = "authResult";
			reportAntiAddictionBean.channelCode = BaseData.ChannelType;
			StatReportMgr.Instance.ReportAntiAddiction(reportAntiAddictionBean);
		}

		/// <summary>
		/// Empties the field and hides its clear button; __OnNameValueChange shows it again once
		/// text is typed.
		/// </summary>
		private void __OnClickNameClearButton()
		{
			this.m_NameInpuField.text = string.Empty;
			this.nameClearBtn.gameObject.SetActive(false);
		}

		private void __OnClickIDNumberClearButton()
		{
			this.m_IDNumberInpuField.text = string.Empty;
			this.idNumberClearBtn.gameObject.SetActive(false);
		}

		[Space(20f)]
		[Header("==========UI控件==========")]
		[SerializeField]
		private Transform m_Root;

		[SerializeField]
		private InputField m_NameInpuField;

		[SerializeField]
		private Button nameClearBtn;

		[SerializeField]
		private InputField m_IDNumberInpuField;

		[SerializeField]
		private Button idNumberClearBtn;

		[SerializeField]
		private Button m_ConfirmButton;

		[SerializeField]
		private Button m_CloseButtton;

		[SerializeField]
		private Button m_GoBackButtton;

		[SerializeField]
		private Text verifyErrorText;

		private long authStartTime;

		private VerifyNameData verifyNameData;

		[Header("上海返回添加统一标题Title")]
		public Text titleText;

		public Image titleLogo;

		private VerityNameController m_controller;
	}
	
}
