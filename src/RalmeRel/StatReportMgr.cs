/*
 * Every report goes through Report, which writes the bean's type name and its JsonUtility JSON to
 * Unity's log. Nothing else is done with the bean.
 */
using UnityEngine;

namespace RalmeRel
{
	/// <summary>The passport's page and anti-addiction reports, logged.</summary>
	public class StatReportMgr
	{
		public static readonly StatReportMgr Instance = new StatReportMgr();

		void Report(object bean)
		{
			Debug.Log("StatReport " + bean.GetType().Name + " " + JsonUtility.ToJson(bean));
		}

		public void ReportLowAge(LowAgeBean bean)
		{
			Report(bean);
		}

		public void ReportFullAge(FullAgeBean bean)
		{
			Report(bean);
		}

		public void ReportAntiAddiction(ReportAntiAddictionBean bean)
		{
			Report(bean);
		}
	}
}
