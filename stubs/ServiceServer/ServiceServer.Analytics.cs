// Stand-in for the maker's analytics trace, a part of the services stand-in: the reports the analytics bridge posts, kept in order.
namespace ServiceServer
{
	public partial class ServiceServer
	{
		readonly System.Collections.Generic.List<Request> m_analyticsReports = new System.Collections.Generic.List<Request>();

		/// <summary>The analytics reports posted so far: the report is the body, the bridge method the query's "bridge".</summary>
		public Request[] AnalyticsReports
		{
			get { lock (m_routes) return m_analyticsReports.ToArray(); }
		}

		void RouteAnalytics()
		{
			Route("analytics/report", r => { m_analyticsReports.Add(r); return Answer(0, "success", null); });
		}
	}
}
