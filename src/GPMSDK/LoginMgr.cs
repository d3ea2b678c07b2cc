using System;
using System.Collections.Generic;
using UnityEngine;

namespace GPMSDK
{
    public class LoginMgr
    {
        public static readonly LoginMgr Instance = new LoginMgr();

        public PayManager PayManager = new PayManager();

        /// <summary>
        /// One-shot: told once whether the unbind failed (true) or succeeded (false).
        /// </summary>
        public Action<bool> UnBindAccountEvent;

        public void OnGetAccountBehaviorInDortalix(Dictionary<string, object> behavior)
        {
            Debug.Log("account behavior: " + (behavior == null ? "none" : string.Join(",", behavior.Keys)));
        }
    }
}
