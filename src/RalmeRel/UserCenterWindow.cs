using System.Collections.Generic;
using DG.Tweening;
using RalmeRel;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RalmeRel
{
	/// <summary>
	/// Screen for picking saved accounts; implements IAutoLoginView, so automatic login results
	/// come back through AutoLoginSuccess and AutoLoginFail.
	/// </summary>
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

		/// <summary>
		/// Open state of the account drop-down; m_ArrowImage is its arrow.
		/// </summary>
		private bool m_bIsOpen;

		/// <summary>
		/// Saved accounts, keyed by a string.
		/// </summary>
		private Dictionary<string, BrariRixAccountData> accountDatas;

		public Text titleText;

		public Image titleLogo;

		/// <summary>
		/// Confirmation dialog for deleting an account; cancelDelButton and confirmDelButton belong
		/// to it.
		/// </summary>
		public Image confirmDeleteDialog;

		public Button cancelDelButton;

		public Button confirmDelButton;

		private AutoLoginController m_controller;

		private AutoLoginController Controller
		{
			get
			{
				return null;
			}
		}

		private void Update()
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

		private void OnClickConfirmButton()
		{
		}

		private void OnClickCloseButton()
		{
		}

		private void OnClickOtherButton()
		{
		}

		private void OnClickAccountManagerButton()
		{
		}

		public void DeleteAccount()
		{
		}

		public void CancelDelete()
		{
		}

		public void AutoLoginSuccess(string resultJson)
		{
		}

		public void AutoLoginFail(string errorMsg)
		{
		}
	}
}
