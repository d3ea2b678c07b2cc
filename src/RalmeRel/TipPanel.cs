/*
 * Shows a toast-like tip that fades in to full opacity, holds for m_ShowTime seconds, fades out,
 * then deactivates its root. ShowMessage only queues a string, which Start or the next Update
 * shows. ShowTip shows it immediately. OnInit sets a fade speed of 4 per second and a 2-second
 * hold, and starts transparent.
 */
using DG.Tweening;
using RalmeRel;
using UnityEngine;
using UnityEngine.UI;

namespace RalmeRel
{
	public class TipPanel : BaseView
	{
		private Transform m_Root;

		private Text m_TipText;

		private Text m_ContenText;

		private CanvasGroup m_CanvasGroup;

		private float m_TargetAlpha;

		private float m_AlphaSpeed;

		private float m_ShowTime;

		private float m_ShowTimer;

		public bool m_bHasMsg;

		public string m_TempString;

		public void Start()
		{
			if (m_bHasMsg)
			{
				m_bHasMsg = false;
				ShowTip(m_TempString);
			}
		}

		private void Update()
		{
			if (m_bHasMsg)
			{
				m_bHasMsg = false;
				ShowTip(m_TempString);
			}
			// Fades toward the target; a shown tip stays m_ShowTime seconds, then fades out.
			float step = m_AlphaSpeed * Time.deltaTime;
			float alpha = m_CanvasGroup.alpha;
			// Steps alpha toward the target by at most step without overshooting; at speed 4, a
			// full fade takes about 0.25 s.
			m_CanvasGroup.alpha = alpha < m_TargetAlpha ? Mathf.Min(alpha + step, m_TargetAlpha) : Mathf.Max(alpha - step, m_TargetAlpha);
			// The hold timer only advances once the tip is fully opaque, so the 2 s count from the
			// end of the fade-in. A ShowTip during the hold resets the timer.
			if (m_TargetAlpha >= 1f && m_CanvasGroup.alpha >= 1f)
			{
				m_ShowTimer += Time.deltaTime;
				if (m_ShowTimer >= m_ShowTime)
					HideTip();
			}
			else if (m_TargetAlpha <= 0f && m_CanvasGroup.alpha <= 0f)
				m_Root.gameObject.SetActive(false);
		}

		public override void OnClose()
		{
			HideTip();
		}

		public override void OnShow(object data)
		{
			// Data that is not a string is ignored and shows nothing.
			string text = data as string;
			if (text != null)
				ShowTip(text);
		}

		public void ShowMessage(string str)
		{
			// Shown on the next frame.
			m_TempString = str;
			m_bHasMsg = true;
		}

		public void ShowTip(string tipText)
		{
			m_ContenText.text = tipText;
			m_Root.gameObject.SetActive(true);
			m_TargetAlpha = 1f;
			m_ShowTimer = 0f;
		}

		public void HideTip()
		{
			m_TargetAlpha = 0f;
		}

		public override void OnInit()
		{
			m_AlphaSpeed = 4f;
			m_ShowTime = 2f;
			m_CanvasGroup.alpha = 0f;
			m_TipText.text = MultiLanguageMgr.GetUGUIString(31000201);
		}

	}
}
