// Stand-in for the desktop KS SDK: an order to create, with its extra parameters.
using System.Collections.Generic;

namespace KSVerifyAccountBuilder
{
	public class OrderRequest
	{
		public class Params : Dictionary<string, object>
		{
			public void Put(string key, object value)
			{
				this[key] = value;
			}
		}

		public string channelId;
		public int roleId;
		public string roleName;
		public int serverCode;
		public int amount;
		public string cpOrderNo;
		public string productId;
		public string productName;
		public int exchangeRation;
		public string gameCurrencyName;
		public Params extendParams = new Params();
	}
}
