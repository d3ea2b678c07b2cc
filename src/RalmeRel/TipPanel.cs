using DG.Tweening;
using RalmeRel;
using UnityEngine;
using UnityEngine.UI;

namespace RalmeRel
{
	/// <summary>
	/// Tip message that fades in and out through m_CanvasGroup.
	/// </summary>
	public class TipPanel : BaseView
	{
		private Transform m_Root;

		private Text m_TipText;

		private Text m_ContenText;

		private CanvasGroup m_CanvasGroup;

		/// <summary>
		/// The alpha being faded toward, at m_AlphaSpeed.
		/// </summary>
		private float m_TargetAlpha;

		private float m_AlphaSpeed;

		/// <summary>
		/// How long a tip stays shown; m_ShowTimer counts up toward it.
		/// </summary>
		private float m_ShowTime;

		private float m_ShowTimer;

		public bool m_bHasMsg;

		public string m_TempString;

		public void Start()
		{
		}

		private void Update()
		{
		}

		public override void OnClose()
		{
		}

		public override void OnShow(object data)
		{
		}

		public void ShowMessage(string str)
		{
		}

		public void ShowTip(string tipText)
		{
		}

		public void HideTip()
		{
		}

		public override void OnInit()
		{
		}

	}
}
