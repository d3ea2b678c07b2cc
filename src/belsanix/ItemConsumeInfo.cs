/*
 * A BaseInfo carrying an item name, count and reason in settable properties, with the code
 * supplied by the caller rather than fixed.
 */
namespace belsanix
{
    public class ItemConsumeInfo : BaseInfo
    {
        public string ItemName { get; set; }

        public int ItemCount { get; set; }

        public string Reason { get; set; }

        public ItemConsumeInfo(int code, string itemName, int itemCount, string reason)
        {
            this.code = code;
            ItemName = itemName;
            ItemCount = itemCount;
            Reason = reason;
        }
    }
}
