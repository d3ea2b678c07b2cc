using Google.MiniJSON;

namespace belsanix
{
    /// <summary>
    /// Plain JSON of dictionaries, lists and values (objects come back as Dictionary&lt;string, object&gt;).
    /// </summary>
    public static class JSON_Process
    {
        public static string Serialize(object obj)
        {
            return Json.Serialize(obj);
        }

        public static object Deserialize(string json)
        {
            return Json.Deserialize(json);
        }
    }
}
