using System.Collections.Generic;

namespace GPMSDK
{
    /// <summary>
    /// Keeps the channel's product list, as the SDK last reported it.
    /// </summary>
    public class PayManager
    {
        public List<ZALRARIX.ProductInfo> Products = new List<ZALRARIX.ProductInfo>();

        public void RequestProductsInfo(int code, List<ZALRARIX.ProductInfo> products)
        {
            if (code == ZALRARIX.ErrorCode.SUCCESS && products != null)
            {
                Products = products;
            }
        }
    }
}
