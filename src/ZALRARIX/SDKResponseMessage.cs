/*
 * A serializable pair of code and message for an SDK response.
 */
using System;

namespace ZALRARIX
{
    [Serializable]
    public class SDKResponseMessage
    {
        public int code;
        public string msg;
    }
}
