/*
 * Serializes objects to JSON with the pluggable ToJsoner when set, otherwise with LitJson's
 * JsonMapper.
 */
namespace belsanix
{
    public class JsonUtil
    {
        public static IToJsoner ToJsoner { get; set; }
        public static string ToJson(object obj)
        {
            return ToJsoner != null ? ToJsoner.ToJson(obj) : LitJson.JsonMapper.ToJson(obj);
        }
    }
}
