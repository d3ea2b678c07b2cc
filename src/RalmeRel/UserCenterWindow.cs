/*
 * Lists saved accounts from UserAccountDB in a dropdown. Confirming auto-logs in with the selected
 * account's token through a lazily built AutoLoginController, which calls back AutoLoginSuccess or
 * AutoLoginFail. The account-manager button opens a delete confirmation, and deleting removes the
 * selected key and rebuilds the view through OnShow. Close and other-account both hide the view
 * and report a cancel; other-account also sets SmsLoginWindow.isSwitchAccount first.
 */
using System.Collections.Generic;
using DG.Tweening;
using RalmeRel;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RalmeRel
{
	public class UserCenterWindow : BaseView, IAutoLoginView, IBaseView
	{
		private Transform m_Root;

		private Button m_CloseButton;

		private Button m_BackButton;

		private Dropdown m_AccountDropDown;

		private RectTransform m_ArrowImage;

		private Button m_ConfirmButton;

		private Button m_AccountManagerButton;

		private Button m_OtherAccountButton;

		private bool m_bIsOpen;

		/// <summary>
		/// Keyed by dropdown option text. Confirm and delete look up the selected text here, so the
		/// options and this map are rebuilt together in OnShow.
		/// </summary>
		private Dictionary<string, BrariRixAccountData> accountDatas;

		public Text titleText;

		public Image titleLogo;

		public Image confirmDeleteDialog;

		public Button cancelDelButton;

		public Button confirmDelButton;

		private AutoLoginController m_controller;

		private AutoLoginController Controller
		{
			get
			{
				if (m_controller == null)
				{
					m_controller = new AutoLoginController(this);
				}
				return m_controller;
			}
		}

		private void Update()
		{
		}

		public override void OnInit()
		{
			m_CloseButton.onClick.AddListener(OnClickCloseButton);
			m_BackButton.onClick.AddListener(OnClickCloseButton);
			m_ConfirmButton.onClick.AddListener(OnClickConfirmButton);
			m_AccountManagerButton.onClick.AddListener(OnClickAccountManagerButton);
			m_OtherAccountButton.onClick.AddListener(OnClickOtherButton);
			cancelDelButton.onClick.AddListener(CancelDelete);
			confirmDelButton.onClick.AddListener(DeleteAccount);
		}

		public override void OnClose()
		{
		}

		public override void OnShow(object data)
		{
			// The saved accounts, the latest login first (and chosen).
			accountDatas = UserAccountDB.Instance.GetAccountList();
			m_AccountDropDown.ClearOptions();
			m_AccountDropDown.AddOptions(new List<string>(accountDatas.Keys));
			// Selects the first option; with no saved accounts the dropdown has no options.
			m_AccountDropDown.value = 0;
			confirmDeleteDialog.gameObject.SetActive(false);
			titleText.text = MultiLanguageMgr.GetUGUIString(31000261);
		}

		private void OnClickConfirmButton()
		{
			// Returns early on an empty list, because indexing options by value would otherwise
			// fail.
			if (m_AccountDropDown.options.Count == 0)
			{
				return;
			}
			Controller.AutoLogin(accountDatas[m_AccountDropDown.options[m_AccountDropDown.value].text].token);
		}

		private void OnClickCloseButton()
		{
			m_view.VctrlComp.HideView();
			PassportNotify.OnLoginCancel();
		}

		private void OnClickOtherButton()
		{
			// The static flag is set before the cancel notification, so it is already true when
			// the cancel is reported.
			SmsLoginWindow.isSwitchAccount = true;
			m_view.VctrlComp.HideView();
			PassportNotify.OnLoginCancel();
		}

		private void OnClickAccountManagerButton()
		{
			// The dialog only opens when there is an account, which keeps DeleteAccount from
			// indexing an empty option list.
			confirmDeleteDialog.gameObject.SetActive(m_AccountDropDown.options.Count > 0);
		}

		public void DeleteAccount()
		{
			UserAccountDB.Instance.RemoveAccountData(m_AccountDropDown.options[m_AccountDropDown.value].text);
			// Reloading through OnShow refreshes the options, resets the selection to 0 and hides
			// the dialog.
			OnShow(null);
		}

		public void CancelDelete()
		{
			confirmDeleteDialog.gameObject.SetActive(false);
		}

		public void AutoLoginSuccess(string resultJson)
		{
			BrariRixAccountData data = BrariRixAccountData.Deserialize(resultJson);
			// Mirrors the SMS login path: stores the account with its token, hides the view, then
			// notifies.
			UserInfo.Instance().SetLogin(data, data.token);
			m_view.VctrlComp.HideView();
			PassportNotify.OnLoginSuccess(data);
		}

		public void AutoLoginFail(string errorMsg)
		{
			// A failure only shows a toast; the window stays open for another choice.
			PassportSDK.ShowToast(errorMsg);
		}
	}
}
