/*
 * Per-type static slot filled by the first component of type T to run Awake; later ones log an
 * error and leave the first in place.
 */
using UnityEngine;

namespace ZALRARIX
{
    public class MonoBehaviourSingleton<T> : MonoBehaviour
    {
        private static T s_instance = default(T);

        public static T Instance
        {
            get
            {
                return s_instance;
            }
        }

        protected virtual void Awake()
        {
            if (s_instance == null)
            {
                // If this object is not a T, the slot stays empty and a later Awake can still
                // claim it.
                s_instance = this is T ? (T)(object)this : default(T);
            }
            else
            {
                XGLog.Error("[MonoBehaviourSingleton]Instance of this object exists. It may be initialized repeatly.");
            }
        }
    }
}
