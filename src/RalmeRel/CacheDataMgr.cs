namespace RalmeRel
{
	public class CacheDataMgr
	{
		public static CacheDataMgr cacheDataMgr = new CacheDataMgr();

		/// <summary>The page a "back" returns to.</summary>
		public string BackPageType { get; private set; }

		public string GetToken()
		{
			return BaseData.loginToken;
		}

		public void SetBackPageType(string pageType)
		{
			BackPageType = pageType;
		}
	}
}
