using System;
using UnityEngine;

namespace ZALRARIX
{
    public class XGLog
    {
        public static void Info(String info)
        {
#if RELEASE || !XG_LOG_CLOSE
            Debug.Log(info);
#endif
        }

        public static void Error(String info)
        {
#if RELEASE || !XG_LOG_CLOSE
            Debug.LogError(info);
#endif
        }

        public static void Error(String info, Exception e)
        {
#if RELEASE || !XG_LOG_CLOSE
            Debug.LogError(info + " Exception occured. Exception:" + e.ToString());
#endif
        }

        public static void Warning(String info)
        {
#if RELEASE || !XG_LOG_CLOSE
            Debug.LogWarning(info);
#endif
        }

        public static void Warning(String info, Exception e)
        {
#if RELEASE || !XG_LOG_CLOSE
			Debug.LogWarning(info + " Exception occured. Exception:" + e.ToString());
#endif
        }
    }
}
