/*
 * Wraps a list, or a dictionary kept as parallel key and value lists, in [Serializable] classes so
 * Unity can store them; Unity calls the two callback hooks around serializing.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace ZALRARIX
{
    [Serializable]
    public class Serialization<T>
    {
        [SerializeField]
        private List<T> target;
        public List<T> ToList() { return null; }
    }

    [Serializable]
    public class Serialization<TKey, TValue> : ISerializationCallbackReceiver
    {
        [SerializeField]
        private List<TKey> keys;
        [SerializeField]
        private List<TValue> values;

        /// <summary>
        /// Private and unmarked, so Unity skips it.
        /// </summary>
        private Dictionary<TKey, TValue> target;
        public Dictionary<TKey, TValue> ToDictionary() { return null; }

        public void Add(TKey key, TValue value)
        {
        }

        public void OnBeforeSerialize()
        {
        }

        public void OnAfterDeserialize()
        {
        }
    }
}
