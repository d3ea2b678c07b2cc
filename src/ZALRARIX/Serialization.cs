using System.Collections.Generic;
using System;
using UnityEngine;

namespace ZALRARIX
{
    /// <summary>
    /// Unity cannot serialize a bare List, so the list is held as a serialized field of this class.
    /// </summary>
    [Serializable]
    public class Serialization<T>
    {
        [SerializeField]
        private List<T> target;
        public List<T> ToList() { return target; }

        public Serialization(List<T> target)
        {
            this.target = target;
        }
    }

    /// <summary>
    /// Unity cannot serialize a Dictionary, so its keys and values are kept in two serialized
    /// lists.
    /// </summary>
    [Serializable]
    public class Serialization<TKey, TValue> : ISerializationCallbackReceiver
    {
        [SerializeField]
        private List<TKey> keys;
        [SerializeField]
        private List<TValue> values;

        /// <summary>
        /// Unity does not serialize this field.
        /// </summary>
        private Dictionary<TKey, TValue> target;
        public Dictionary<TKey, TValue> ToDictionary() { return target; }

        public Serialization(Dictionary<TKey, TValue> target)
        {
            this.target = target;
        }

        public void Add(TKey key, TValue value)
        {
            if (target == null)
            {
                target = new Dictionary<TKey, TValue>();
            }
            target[key] = value;
        }

        public void OnBeforeSerialize()
        {
            keys = new List<TKey>(target == null ? new List<TKey>() : target.Keys);
            values = new List<TValue>(target == null ? new List<TValue>() : target.Values);
        }

        public void OnAfterDeserialize()
        {
            target = new Dictionary<TKey, TValue>();
            int count = keys == null || values == null ? 0 : System.Math.Min(keys.Count, values.Count);
            for (int i = 0; i < count; i++)
            {
                target[keys[i]] = values[i];
            }
        }
    }
}
