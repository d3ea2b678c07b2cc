/*
 * A BaseInfo whose code comes from the caller, holding an item name, a count and a reason as
 * settable properties.
 */
namespace belsanix
{
    public class ItemGainInfo : BaseInfo
    {
        public string ItemName { get; set; }

        public int ItemCount { get; set; }

        public string Reason { get; set; }

        public ItemGainInfo(int code, string itemName, int itemCount, string reason)
        {
            this.code = code;
            ItemName = itemName;
            ItemCount = itemCount;
            Reason = reason;
        }
    }
}
