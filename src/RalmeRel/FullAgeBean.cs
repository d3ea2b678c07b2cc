/*
 * Plain serializable page-report fields that StatReportMgr.ReportFullAge writes to the log as
 * JSON.
 */
using System;

namespace RalmeRel
{
	[Serializable]
	public class FullAgeBean
	{
		public string loginToken;
		public string prePageType;
		public string currPageType;
		public int identityStatus;
		public int userUnderage;
		public int userAge;
		public int usageDuration;
		public int finishDuration;
	}
}
