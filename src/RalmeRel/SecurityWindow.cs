/*
 * Shows the signed-in account's security status: its passport id, its masked mobile if one is set,
 * and its real-name verification state. Each info row and its matching action button are toggled
 * as a pair. The back and close buttons only hide the view. The bind and cancel buttons only show
 * a localized toast. The verify button hides this view and opens the verify-name window. OnInit
 * must run before any click, since it wires the listeners.
 */
using DG.Tweening;
using RalmeRel;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RalmeRel
{
	public class SecurityWindow : BaseView
	{
		private Transform m_Root;

		private Button m_BackButton;

		private Button m_CloseButton;

		private Text m_AccountText;

		private GameObject m_PhoneInfoItem;

		private Text m_PhoneInfoText;

		private GameObject m_VerifyInfoItem;

		private Text m_VerifyInfoText;

		private Button m_BindPhoneButton;

		private Button m_VerifyNameButton;

		private Button m_CancelAccountButton;

		public Text titleText;

		public Image titleLogo;

		public override void OnInit()
		{
			m_BackButton.onClick.AddListener(__OnClickReturnButton);
			m_CloseButton.onClick.AddListener(__OnClickCloseButton);
			m_BindPhoneButton.onClick.AddListener(__OnClickBindButton);
			m_VerifyNameButton.onClick.AddListener(__OnClickVerifyButton);
			m_CancelAccountButton.onClick.AddListener(__OnClickCancelButton);
		}

		private void __OnClickCancelButton()
		{
			// Cancelling an account is done on the passport's web page.
			PassportSDK.ShowToast(MultiLanguageMgr.GetUGUIString(31000265));
		}

		public override void OnClose()
		{
		}

		public override void OnShow(object data)
		{
			// With no Instance, a fresh default account is used, so the lines below read default
			// values instead of dereferencing null.
			BrariRixAccountData account = BrariRixAccountData.Instance ?? new BrariRixAccountData();
			m_AccountText.text = account.passportId;
			// The phone row and the bind button exclude each other: a null or "" fuzzyMobile hides
			// the row and shows only the bind button.
			bool hasPhone = !string.IsNullOrEmpty(account.fuzzyMobile);
			m_PhoneInfoItem.SetActive(hasPhone);
			m_PhoneInfoText.text = account.fuzzyMobile;
			m_BindPhoneButton.gameObject.SetActive(!hasPhone);
			bool verified = !string.IsNullOrEmpty(account.certification);
			m_VerifyInfoItem.SetActive(verified);
			// This text is set even while the verify row is hidden, and the string chosen depends
			// on IsAdults, not on certification.
			m_VerifyInfoText.text = MultiLanguageMgr.GetUGUIString(account.IsAdults() ? 31000262 : 31000263);
			m_VerifyNameButton.gameObject.SetActive(!verified);
		}

		private void __OnClickCloseButton()
		{
			m_view.VctrlComp.HideView();
		}

		private void __OnClickReturnButton()
		{
			m_view.VctrlComp.HideView();
		}

		private void __OnClickBindButton()
		{
			PassportSDK.ShowToast(MultiLanguageMgr.GetUGUIString(31000264));
		}

		private void __OnClickVerifyButton()
		{
			// This window is hidden before UIManager opens the verify window by its resource path.
			m_view.VctrlComp.HideView();
			UIManager.view.OnShowView("Passport/VerifyNameWindow");
		}
	}
}
