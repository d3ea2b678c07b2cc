/*
 * Writes a message to the Unity log at error level.
 */
using UnityEngine;

namespace GPMSDK
{
    public static class OperationLog
    {
        public static void writeLogErr(string msg)
        {
            Debug.LogError(msg);
        }
    }
}
