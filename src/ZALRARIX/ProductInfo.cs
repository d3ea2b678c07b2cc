/*
 * Holds one product's details as a serializable record; every field, prices included, is a public
 * string with no parsing or validation.
 */
using System;

namespace ZALRARIX
{
	[Serializable]
	public class ProductInfo
	{
		public string ProductId;

		public string ProductType;

		public string Price;

		public string PormattedPrice;

		public string ProductDesc;

		public string ProductName;

		public string CurrencyCode;

		public string CountryCode;

		public string MicrosPrice;
	}
}
