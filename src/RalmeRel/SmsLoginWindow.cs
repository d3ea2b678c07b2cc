using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using RalmeRel;
using UnityEngine;
using UnityEngine.UI;

namespace RalmeRel
{
	/// <summary>
	/// Login window for text-message codes; implements ISmsLoginView, so the controller reports
	/// captcha sending and login results back through the public callback methods below.
	/// </summary>
	public class SmsLoginWindow : BaseView, ISmsLoginView, IBaseView
	{
		private Transform m_Root;

		/// <summary>
		/// Static, so the flag is shared by every instance and outlives any one window.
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

		/// <summary>
		/// True while the resend countdown is running; m_CdTimer and m_CdTime belong to that
		/// countdown.
		/// </summary>
		private bool m_bIsInCd;

		private float m_CdTimer;

		private int m_CdTime;

		private int captchaInputIndex;

		private SmsLoginData smsLoginData;

		private InputField captchaInputField;

		/// <summary>
		/// Length of the code on the previous value change, kept so a new value can be compared
		/// against it.
		/// </summary>
		private int m_lastVcodeLength;

		/// <summary>
		/// Number of digits in a verification code; inputImages holds one box per digit, so the two
		/// must stay in step.
		/// </summary>
		private const int VERIFY_CODE_LENGTH = 6;

		private Image[] inputImages;

		private bool isShowing;

		private SmsLoginController Controller
		{
			get
			{
				return null;
			}
		}

		private void Update()
		{
		}

		private IEnumerator MoveTextEnd()
		{
			return null;
		}

		private void OnGUI()
		{
		}

		public override void OnInit()
		{
		}

		public override void OnClose()
		{
		}

		public override void OnShow(object data)
		{
		}

		private void __OnClickCloseButton()
		{
		}

		private void __SmsLogin()
		{
		}

		private void __onClockGetCaptchaButton()
		{
		}

		public void SendSmsCaptchaSuccess(string fuzzyMobile)
		{
		}

		public void SendSmsCaptchaFailure(string errorMsg)
		{
		}

		public void SmsLoginSuccess(string resultJson)
		{
		}

		public void SmsLoginFail(string msg)
		{
		}

		private void __InputFieldValueChange(string value)
		{
		}

		private void OnMoveCursor(bool next, int which, string character)
		{
		}

		private void __ResetCountDown()
		{
		}

		/// <summary>
		/// Receives the masked phone numbers to choose from.
		/// </summary>
		public void ChooseFuzzyMobile(FuzzyMobile[] fuzzyMobileList)
		{
		}
	}
}
