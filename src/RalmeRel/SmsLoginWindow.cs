/*
 * Runs SMS-code login. OnShow resets the input and at once requests a code, which starts a
 * 60-second resend cooldown that Update counts down. The lazily built controller reports back
 * through the ISmsLoginView callbacks: code sent or failed, login done or failed, and a list of
 * masked numbers. Typing the sixth character triggers the login request. A successful login stores
 * the account, hides the view and notifies listeners.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using RalmeRel;
using UnityEngine;
using UnityEngine.UI;

namespace RalmeRel
{
	public class SmsLoginWindow : BaseView, ISmsLoginView, IBaseView
	{
		private Transform m_Root;

		/// <summary>
		/// Static, so it is shared across instances; UserCenterWindow sets it, and a successful SMS
		/// login clears it.
		/// </summary>
		public static bool isSwitchAccount;

		private Button goBackButton;

		private Button reSendButton;

		private Text secondText;

		private Text secondSuffixText;

		private Text tipsText;

		private Text loginFailTipsText;

		private long startAcitonTime;

		private SmsLoginController m_controller;

		private bool m_bIsInCd;

		private float m_CdTimer;

		private int m_CdTime;

		private int captchaInputIndex;

		private SmsLoginData smsLoginData;

		private InputField captchaInputField;

		/// <summary>
		/// Input length at the previous change, so login fires only on the step up to six
		/// characters.
		/// </summary>
		private int m_lastVcodeLength;

		private const int VERIFY_CODE_LENGTH = 6;

		private Image[] inputImages;

		private bool isShowing;

		/// <summary>
		/// The controller is created on first use and given this view, so its results come back
		/// through the callback methods below.
		/// </summary>
		private SmsLoginController Controller
		{
			get
			{
				if (m_controller == null)
				{
					m_controller = new SmsLoginController(this);
				}
				return m_controller;
			}
		}

		private void Update()
		{
			if (m_bIsInCd)
			{
				m_CdTimer += Time.deltaTime;
				// Remaining seconds from elapsed time: a timer of 12.7 truncates to 12 and shows
				// 48. The clamp keeps the display from going negative, and reaching 0 restores the
				// resend button.
				m_CdTime = Mathf.Max(0, 60 - (int)m_CdTimer);
				secondText.text = m_CdTime.ToString();
				if (m_CdTime <= 0)
				{
					__ResetCountDown();
				}
			}
		}

		private IEnumerator MoveTextEnd()
		{
			// Activation waits one frame, until after OnShow has returned.
			yield return null;
			captchaInputField.ActivateInputField();
		}

		private void OnGUI()
		{
		}

		public override void OnInit()
		{
			goBackButton.onClick.AddListener(__OnClickCloseButton);
			reSendButton.onClick.AddListener(__onClockGetCaptchaButton);
			captchaInputField.onValueChanged.AddListener(__InputFieldValueChange);
		}

		public override void OnClose()
		{
			isShowing = false;
			__ResetCountDown();
		}

		public override void OnShow(object data)
		{
			// data: the phone to sign in with (its passportId); the code is asked for at once.
			smsLoginData = data as SmsLoginData ?? new SmsLoginData();
			isShowing = true;
			startAcitonTime = Core.DateTimeHelper.getCurrentSecond();
			m_lastVcodeLength = 0;
			captchaInputField.text = "";
			loginFailTipsText.gameObject.SetActive(false);
			tipsText.text = "";
			__onClockGetCaptchaButton();
			StartCoroutine(MoveTextEnd());
		}

		private void __OnClickCloseButton()
		{
			m_view.VctrlComp.HideView();
			PassportNotify.OnLoginCancel();
		}

		private void __SmsLogin()
		{
			Controller.SmsLogin(smsLoginData.passportId, captchaInputField.text);
		}

		private void __onClockGetCaptchaButton()
		{
			// Presses during a running cooldown are ignored, so at most one request goes out per
			// 60 s unless a failure resets the cooldown.
			if (m_bIsInCd)
			{
				return;
			}
			m_bIsInCd = true;
			m_CdTimer = 0f;
			m_CdTime = 60;
			reSendButton.gameObject.SetActive(false);
			secondText.gameObject.SetActive(true);
			secondText.text = m_CdTime.ToString();
			secondSuffixText.gameObject.SetActive(true);
			Controller.SendSmsCaptcha(smsLoginData.passportId);
		}

		public void SendSmsCaptchaSuccess(string fuzzyMobile)
		{
			smsLoginData.fuzzyMobile = fuzzyMobile;
			// Fills a localized template with two arguments: localized string 21 and the masked
			// mobile.
			tipsText.text = MultiLanguageMgr.GetUGUIString(31000246, new List<string> { MultiLanguageMgr.GetUGUIString(21), fuzzyMobile });
		}

		public void SendSmsCaptchaFailure(string errorMsg)
		{
			// Ending the cooldown on failure lets the user press resend again at once.
			__ResetCountDown();
			loginFailTipsText.gameObject.SetActive(true);
			loginFailTipsText.text = errorMsg;
		}

		public void SmsLoginSuccess(string resultJson)
		{
			BrariRixAccountData data = BrariRixAccountData.Deserialize(resultJson);
			// The login token is the session (hex).
			UserInfo.Instance().SetLogin(data, data.token);
			isSwitchAccount = false;
			__ResetCountDown();
			m_view.VctrlComp.HideView();
			PassportNotify.OnLoginSuccess(data);
		}

		public void SmsLoginFail(string msg)
		{
			loginFailTipsText.gameObject.SetActive(true);
			loginFailTipsText.text = msg;
		}

		private void __InputFieldValueChange(string value)
		{
			loginFailTipsText.gameObject.SetActive(false);
			// Highlights the next slot to fill, capped at the last one: a length of 3 enables
			// image 3, and a length of 6 enables image 5. Only one image is enabled at a time.
			captchaInputIndex = Mathf.Min(value.Length, VERIFY_CODE_LENGTH - 1);
			for (int i = 0; i < inputImages.Length; i++)
			{
				inputImages[i].enabled = i == captchaInputIndex;
			}
			// The whole code typed signs in.
			if (value.Length == VERIFY_CODE_LENGTH && m_lastVcodeLength < VERIFY_CODE_LENGTH)
			{
				__SmsLogin();
			}
			// With the length stored, 5→6 logs in, a change that keeps it at 6 does not, and 6→5→6
			// logs in again.
			m_lastVcodeLength = value.Length;
		}

		private void OnMoveCursor(bool next, int which, string character)
		{
			// Forward moves to which+1, capped at 5; backward moves to which-1, floored at 0.
			captchaInputIndex = next ? Mathf.Min(which + 1, VERIFY_CODE_LENGTH - 1) : Mathf.Max(which - 1, 0);
		}

		private void __ResetCountDown()
		{
			// Restores the resend button and hides the countdown; it is called on close, on
			// timeout, on send failure and on login success.
			m_bIsInCd = false;
			m_CdTimer = 0f;
			m_CdTime = 0;
			reSendButton.gameObject.SetActive(true);
			secondText.gameObject.SetActive(false);
			secondSuffixText.gameObject.SetActive(false);
		}

		public void ChooseFuzzyMobile(FuzzyMobile[] fuzzyMobileList)
		{
			// Every entry whose type matches CUTTENT_TYPE overwrites sendPhoneType and the tip, so
			// the last match wins; with no match, nothing changes.
			foreach (FuzzyMobile mobile in fuzzyMobileList)
			{
				if (mobile.type == FuzzyMobile.CUTTENT_TYPE)
				{
					smsLoginData.sendPhoneType = mobile.type;
					SendSmsCaptchaSuccess(mobile.fuzzyMobile);
				}
			}
		}
	}
}
