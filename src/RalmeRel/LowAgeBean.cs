/*
 * Serializable report fields, including province and city, that StatReportMgr.ReportLowAge writes
 * to the log as JSON.
 */
using System;

namespace RalmeRel
{
	[Serializable]
	public class LowAgeBean
	{
		public string prePageType;
		public string currPageType;
		public int userUnderage;
		public int userAge;
		public int identityStatus;
		public string pcProvince;
		public string pcCity;
		public int usageDuration;
		public int finishDuration;
	}
}
