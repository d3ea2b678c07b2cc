using DG.Tweening;
using RalmeRel;
using Seasun.tc.RichTxt;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RalmeRel
{
	/// <summary>
	/// Panel for phone binding, identity check and account cancellation.
	/// </summary>
	public class SecurityWindow : BaseView
	{
		private Transform m_Root;

		private Button m_BackButton;

		private Button m_CloseButton;

		private Text m_AccountText;

		/// <summary>
		/// Row showing the bound phone; m_PhoneInfoText holds its text.
		/// </summary>
		private GameObject m_PhoneInfoItem;

		private Text m_PhoneInfoText;

		/// <summary>
		/// Row showing identity check status; m_VerifyInfoText holds its text.
		/// </summary>
		private GameObject m_VerifyInfoItem;

		private Text m_VerifyInfoText;

		private Button m_BindPhoneButton;

		private Button m_VerifyNameButton;

		private Button m_CancelAccountButton;

		public Text titleText;

		public Image titleLogo;

		public override void OnInit()
		{
		}

		private void __OnClickCancelButton()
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

		private void __OnClickReturnButton()
		{
		}

		private void __OnClickBindButton()
		{
		}

		private void __OnClickVerifyButton()
		{
		}
	}
}
