/*
 * Lets a user set a new password with a verification code. OnShow builds the code hint around a
 * phone number, taken whole from the logged-in account or masked from the last login, and resets
 * the password field to hidden. Resend starts a 60-second cooldown that Update counts down into
 * the timer text. Confirm passes the code, the password and the hex-decoded session bytes to
 * ReSetPasswordController, which answers through the public success and fail methods.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LitJson;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace RalmeRel
{
	public class ReSetPasswordWindow : BaseView, IReSetPwdView, IBaseView
	{
		private Transform m_Root;

		private Button m_CloseButton;

		private Button m_ReturnButton;

		private Text m_TipText;

		private Text m_TimerTipText;

		private Button m_ResendButton;

		private InputField m_CaptchaInputField;

		private InputField m_PasswordInputField;

		private Text m_PasswordTipsText;

		private Text m_CaptchaTipsText;

		private Button m_ConfirmButton;

		private Button passwordSeeableBtn;

		private Button captchaClearBtn;

		public Text titleText;

		public Image titleLogo;

		/// <summary>
		/// Cooldown length in seconds, set to 60 in OnInit.
		/// </summary>
		private int m_DefaultTime;

		/// <summary>
		/// Whole seconds left, written into the timer text.
		/// </summary>
		private int m_CdTime;

		private bool m_bIsInCd;

		/// <summary>
		/// Seconds elapsed in the current cooldown.
		/// </summary>
		private float m_CdTimer;

		private string m_CurrentPhone;

		private string m_CurrentEmail;

		private ReSetPasswordController m_controller;

		private bool passwordSeeable;

		private ReSetPasswordController Controller
		{
			get
			{
				return this.m_controller;
			}
		}

		private void Update()
		{
			if (this.m_bIsInCd)
			{
				this.m_CdTimer += Time.deltaTime;
				// Example: at 59.4 s elapsed the cast gives 59 and 1 is shown; at 60.0 s the time
				// becomes 0, the cooldown ends and resend reappears.
				this.m_CdTime = ((int)this.m_CdTimer >= this.m_DefaultTime) ? 0 : (this.m_DefaultTime - (int)this.m_CdTimer);
				if (this.m_CdTime <= 0)
				{
					this.m_bIsInCd = false;
					this.m_CdTimer = 0f;
					this.m_ResendButton.gameObject.SetActive(true);
				}
				this.ReSetTimer();
			}
		}

		public override void OnInit()
		{
			this.m_controller = new ReSetPasswordController(this);
			this.m_DefaultTime = 60;
			this.m_CloseButton.onClick.AddListener(new UnityAction(this.OnClickCloseButton));
			this.m_ReturnButton.onClick.AddListener(new UnityAction(this.OnClickReturnButton));
			this.m_ConfirmButton.onClick.AddListener(new UnityAction(this.OnClickConfirmButton));
			this.m_ResendButton.onClick.AddListener(new UnityAction(this.OnClickReSendButton));
			this.m_CaptchaInputField.onValueChanged.AddListener(new UnityAction<string>(this.__OnCaptchaValueChange));
			this.m_PasswordInputField.onValueChanged.AddListener(new UnityAction<string>(this.__OnPasswordValueChange));
			this.m_PasswordInputField.onEndEdit.AddListener(new UnityAction<string>(this.__OnPasswordValueChange));
		}

		public override void OnClose()
		{
		}

		public override void OnShow(object data)
		{
			this.titleText.text = MultiLanguageMgr.GetUGUIString(26).ToUpper();
			string phone = null;
			bool isLogin = UserInfo.Instance().IsLogin();
			bool hasLastLogin = UserInfo.Instance().GetLastLoginInfo() != null;
			if (isLogin)
			{
				phone = UserInfo.Instance().PassportInfo.account.moblieNumber;
			}
			else if (hasLastLogin)
			{
				// Masks the middle four digits of an 11-digit account, so 12345678901 becomes
				// 123****8901; any other account passes through unchanged.
				phone = Regex.Replace(UserInfo.Instance().GetLastLoginInfo().account, "^(\\d{3})(\\d{4})(\\d{4})$", "$1****$3");
			}
			bool hasPhone = phone != null;
			// For tw, the no-phone hint leaves out string 21. With a phone, both languages pass
			// string 21 and the phone as arguments to 31000246.
			if (XGLanguageMgr.GetInstance().GetCurLanguageKey().Equals("tw"))
			{
				this.m_CaptchaTipsText.text = ((!hasPhone) ? MultiLanguageMgr.GetUGUIString(31000247) : MultiLanguageMgr.GetUGUIString(31000246, new List<string>
				{
					MultiLanguageMgr.GetUGUIString(21),
					phone
				}));
			}
			else
			{
				this.m_CaptchaTipsText.text = ((!hasPhone) ? (MultiLanguageMgr.GetUGUIString(21) + MultiLanguageMgr.GetUGUIString(31000247)) : MultiLanguageMgr.GetUGUIString(31000246, new List<string>
				{
					MultiLanguageMgr.GetUGUIString(21),
					phone
				}));
			}
			this.m_CaptchaTipsText.gameObject.SetActive(true);
			this.passwordSeeable = false;
			this.m_PasswordInputField.contentType = InputField.ContentType.Password;
			// Only seeds the time shown. The countdown itself runs only while m_bIsInCd is true.
			this.m_CdTime = this.m_DefaultTime;
		}

		public void ReSetTimer()
		{
			// At zero the timer is hidden but its value is still written;
			// SendForGetPasswordSuccess shows it again.
			if (this.m_CdTime <= 0)
			{
				this.m_TimerTipText.gameObject.SetActive(false);
			}
			this.m_TimerTipText.text = this.m_CdTime.ToString();
		}

		private void OnClickReturnButton()
		{
			if (this.m_bIsInCd)
			{
				// Advances the cooldown by one frame's delta before leaving, the same step Update
				// takes.
				this.m_CdTimer += Time.deltaTime;
				this.m_CdTime = ((int)this.m_CdTimer >= this.m_DefaultTime) ? 0 : (this.m_DefaultTime - (int)this.m_CdTimer);
				if (this.m_CdTime <= 0)
				{
					this.m_bIsInCd = false;
					this.m_CdTimer = 0f;
					this.m_ResendButton.gameObject.SetActive(true);
				}
				this.ReSetTimer();
			}
			// Back to the view beneath; unlike close, nothing is cancelled.
			this.m_view.VctrlComp.HideView();
		}

		private void OnClickCloseButton()
		{
			this.m_view.VctrlComp.HideView();
			PassportNotify.OnLoginCancel();
			PassportNotify.OnBindCancel();
		}

		private void OnClickConfirmButton()
		{
			// Requires a logged-in PassportInfo; its session hex string is decoded to bytes for
			// the controller.
			this.Controller.ResetPassword(this.m_CaptchaInputField.text, this.m_PasswordInputField.text, this.HexStringToByteArray(UserInfo.Instance().PassportInfo.session));
		}

		private void OnClickReSendButton()
		{
			// The cooldown starts before the request returns and the old code is cleared; resend
			// is hidden only when SendForGetPasswordSuccess runs.
			this.m_CdTimer = 0f;
			this.m_CdTime = this.m_DefaultTime;
			this.m_bIsInCd = true;
			this.m_CaptchaInputField.text = "";
			this.Controller.ResetPasswordRequestForSendMsgNew();
		}

		private void __OnCaptchaValueChange(string value)
		{
			if (value.Length > 0)
			{
				this.m_CaptchaTipsText.gameObject.SetActive(false);
			}
			else
			{
				this.m_CaptchaTipsText.gameObject.SetActive(true);
				this.m_CaptchaTipsText.text = MultiLanguageMgr.GetUGUIString(31000247);
			}
		}

		private void __OnPasswordValueChange(string value)
		{
			// A valid length is 8 to 20 characters inclusive. The check also runs on end edit, so
			// leaving the field checks it again.
			if (value.Length >= 8 && value.Length <= 20)
			{
				this.m_PasswordTipsText.gameObject.SetActive(false);
			}
			else
			{
				this.m_PasswordTipsText.gameObject.SetActive(true);
				this.m_PasswordTipsText.text = MultiLanguageMgr.GetUGUIString(31000250);
			}
		}

		public byte[] HexStringToByteArray(string s)
		{
			// Spaces are removed, then each pair of hex digits becomes one byte, so "0A 1F" gives
			// {10, 31}. The input must have even length, since a single trailing digit makes
			// Substring throw.
			s = s.Replace(" ", "");
			byte[] array = new byte[s.Length / 2];
			for (int i = 0; i < s.Length; i += 2)
			{
				array[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
			}
			return array;
		}

		public void ReSetPasswordSuccess()
		{
			// After a reset the session is logged out, and pending login and bind flows are
			// reported as cancelled.
			this.m_view.VctrlComp.HideView();
			PassportNotify.OnLogout();
			PassportNotify.OnLoginCancel();
			PassportNotify.OnBindCancel();
		}

		private void __PasswordError(string msg)
		{
			this.m_PasswordTipsText.gameObject.SetActive(true);
			this.m_PasswordTipsText.text = MultiLanguageMgr.GetUGUIString(31000251);
		}

		private void __CaptchaError(string msg)
		{
			this.m_CaptchaTipsText.gameObject.SetActive(true);
			this.m_CaptchaTipsText.text = MultiLanguageMgr.GetUGUIString(31000248);
		}

		public void ReSetPasswordFail(int code, string msg)
		{
			try
			{
				// msg is read as JSON. Code 40110 marks the code field, 40102 marks the password
				// field, and any other code toasts the message; if parsing or reading fails, the
				// network error for the code argument is shown.
				JsonData jsonData = JsonMapper.ToObject(msg);
				int replyCode = (int)jsonData["code"];
				if (replyCode == 40110)
				{
					this.__CaptchaError(msg);
				}
				else
				{
					if (replyCode == 40102)
					{
						this.__PasswordError(msg);
					}
					else
					{
						PassportSDK.ShowToast(jsonData["message"].ToString());
					}
				}
			}
			catch (Exception)
			{
				NetPrompt.ShowNetError(code);
			}
		}

		public void SendForGetPasswordSuccess()
		{
			// Shows the countdown and hides resend until Update ends the cooldown.
			this.m_TimerTipText.gameObject.SetActive(true);
			this.m_ResendButton.gameObject.SetActive(false);
		}

		public void SendForGetPasswordFail(int code, string msg)
		{
			// The hint is shown in the code tip, and the cooldown started by resend keeps running.
			this.m_CaptchaTipsText.gameObject.SetActive(true);
			this.m_CaptchaTipsText.text = MultiLanguageMgr.GetUGUIString(31000249);
		}

		private void OnCloseCallback()
		{
			this.OnClickCloseButton();
		}

		private void OnReturnCallback()
		{
			this.OnClickReturnButton();
		}
	}
}
