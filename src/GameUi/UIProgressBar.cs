using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace GameUi
{
	/// <summary>
	/// A bar in percent: each frame nCurrentPercent moves toward nTargetPercent at fSpeed percent a
	/// second, shown as foregroundImg's fill and labelPercent's text.
	/// </summary>
	[LuaCallCSharp(GenFlag.No)]
	public class UIProgressBar : MonoBehaviour
	{
		private const int MAX_PERCENT = 100;

		public float fSpeed = 100f;

		public int nCurrentPercent;

		public int nTargetPercent;

		public Image foregroundImg;

		public Text labelPercent;

		public Text labelTitle;

		// The part of a percent moved but not yet whole.
		private float m_fStep;

		public void Init(int nInit)
		{
			nCurrentPercent = nInit;
			nTargetPercent = nInit;
			m_fStep = 0f;
			Refresh();
		}

		public void SetTarget(int nTarget)
		{
			nTargetPercent = nTarget;
		}

		public void SetSpeed(float fSpeed)
		{
			this.fSpeed = fSpeed;
		}

		public void SetTitle(string title)
		{
			if (labelTitle != null)
			{
				labelTitle.text = title;
			}
		}

		public int GetCurrentProcess()
		{
			return nCurrentPercent;
		}

		public int GetMaxProcess()
		{
			return MAX_PERCENT;
		}

		private void Update()
		{
			if (nCurrentPercent == nTargetPercent)
			{
				m_fStep = 0f;
				return;
			}
			m_fStep += fSpeed * Time.deltaTime;
			int nStep = (int)m_fStep;
			m_fStep -= nStep;
			nCurrentPercent = nCurrentPercent < nTargetPercent ? Mathf.Min(nCurrentPercent + nStep, nTargetPercent) : Mathf.Max(nCurrentPercent - nStep, nTargetPercent);
			Refresh();
		}

		private void Refresh()
		{
			if (foregroundImg != null)
			{
				foregroundImg.fillAmount = (float)nCurrentPercent / MAX_PERCENT;
			}
			if (labelPercent != null)
			{
				labelPercent.text = nCurrentPercent + "%";
			}
		}
	}
}
