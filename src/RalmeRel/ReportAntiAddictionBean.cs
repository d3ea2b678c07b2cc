/*
 * Serializable result, page and channel fields that StatReportMgr.ReportAntiAddiction writes to
 * the log.
 */
using System;

namespace RalmeRel
{
	[Serializable]
	public class ReportAntiAddictionBean
	{
		public int result;
		public string prePageType;
		public string currPageType;
		public string channelCode;
	}
}
