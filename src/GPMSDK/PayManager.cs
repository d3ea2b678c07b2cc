/*
 * Logs the SDK's product-info result: the code and how many products came back, or 0 when the list
 * is null.
 */
using System.Collections.Generic;

namespace GPMSDK
{
    public class PayManager
    {
        public void RequestProductsInfo(int code, List<ZALRARIX.ProductInfo> products)
        {
            UnityEngine.Debug.Log("RequestProductsInfo code:" + code + " products:" + (products == null ? 0 : products.Count));
        }
    }
}
