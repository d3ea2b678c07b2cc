using System;
using EventsHelper = UnityEngine.EventSystems.EventTrigger;
using Line.TabSys;
using LitJson;
using UGUI.Library;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;


namespace ZALRARIX
{
    /// <summary>
    /// Toast panel: a tip text and a content text on one CanvasGroup.
    /// </summary>
    public class ToastPanel : BaseView
    {
        private Transform m_Root;
        private Text m_TipText;
        private Text m_ContenText;
        private CanvasGroup m_CanvasGroup;

        /// <summary>
        /// Fade state: the alpha to reach and the rate of change.
        /// </summary>
        private float m_TargetAlpha;
        private float m_AlphaSpeed;

        /// <summary>
        /// Display length and the running timer that counts it.
        /// </summary>
        private float m_ShowTime;

        private float m_ShowTimer;
        public bool m_bHasMsg = false;
        public string m_TempString;

        public void Start()
        {
        }

        #region lifecycle

        private void Update()
        {
        }

        #endregion
        public override void OnClose()
        {
        }

        public override void OnShow(object data)
        {
        }

        #region AGORA_TOOL

        public void ShowMessage(string str)
        {
        }

        #endregion

        public void ShowTip(string tipText)
        {
        }

        public void HideTip()
        {
        }

        #region ui

        public override void OnInit()
        {
        }

        #endregion
    }
}
