/*
 * Key lookup that treats a null dictionary as empty, returning false instead of throwing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ZALRARIX
{
    public class DictionaryUtils : MonoBehaviour
    {
		public static Boolean DictContainsKey<T>(Dictionary<String, T> dict, String key)
		{
			return dict != null && dict.ContainsKey (key);
		}
    }
}
