using System;
using System.Collections.Generic;

namespace belsanix
{
    /// <summary>
    /// Helpers for the loosely typed values of the reports.
    /// </summary>
    public static class Randomizer
    {
        /// <summary>
        /// A new dictionary with a's entries and then b's (b's win on a shared key); either may be null.
        /// </summary>
        public static Dictionary<string, object> Merge(Dictionary<string, object> a, Dictionary<string, object> b)
        {
            Dictionary<string, object> merged = a == null ? new Dictionary<string, object>() : new Dictionary<string, object>(a);
            if (b != null)
            {
                foreach (KeyValuePair<string, object> kv in b)
                {
                    merged[kv.Key] = kv.Value;
                }
            }
            return merged;
        }

        public static long AsLong(object value)
        {
            return Convert.ToInt64(value);
        }

        public static int AsInt(object value)
        {
            return Convert.ToInt32(value);
        }
    }
}
