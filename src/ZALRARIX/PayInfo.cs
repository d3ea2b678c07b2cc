namespace ZALRARIX
{
    /// <summary>
    /// One purchase as ChannelModule.Pay hands it to the channel adapter.
    /// </summary>
    public class PayInfo
    {
        public string orderNo;
        public int amount;
        public int rmbRatio;
        public string currencyName;
        public RoleInfo roleInfo = new RoleInfo();
        public ProductInfo productInfo = new ProductInfo();

        /// <summary>
        /// The product as the pay path reads it (ProductInfo's own fields are PascalCase).
        /// </summary>
        public class ProductInfo
        {
            public string productId;
            public string productName;
        }
    }
}
