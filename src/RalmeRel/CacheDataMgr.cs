namespace RalmeRel
{
	public class CacheDataMgr
	{
		public static CacheDataMgr cacheDataMgr = new CacheDataMgr();

		public string GetToken()
		{
			return BaseData.loginToken;
		}

		public void SetBackPageType(string pageType)
		{
			// Nothing in the client goes back to a page; the requests only report theirs.
		}
	}
}
