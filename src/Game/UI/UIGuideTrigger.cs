/*
 * Broadcasts this object's m_uiName and GameObject through the static OnUIShow when it becomes
 * enabled and through OnUIHide when it is disabled, to whatever handlers are assigned.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using XLua;
using System;
namespace Game.UI
{
    public class UIGuideTrigger : MonoBehaviour
    {
        public static Action<string, GameObject> OnUIShow;
        public static Action<string, GameObject> OnUIHide;
        public string m_uiName = "";

        private void OnEnable()
        {
            if (OnUIShow != null) OnUIShow(m_uiName, gameObject);
        }

        private void OnDisable()
        {
            if (OnUIHide != null) OnUIHide(m_uiName, gameObject);
        }
    }
}
