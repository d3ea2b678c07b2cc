/*
 * Shows a timed toast that fades in, stays, fades out and then hides itself. ShowMessage, reached
 * through OnShow, sets the text and arms a timer. Update counts the timer down, moves the canvas
 * group's alpha toward a target at a fixed rate, and calls Hide once the fade-out ends. ShowTip
 * and HideTip toggle a separate label outside that cycle.
 */
using System;
using EventsHelper = UnityEngine.EventSystems.EventTrigger;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;


namespace ZALRARIX
{
    public class ToastPanel : BaseView
    {
        private Transform m_Root;
        private Text m_TipText;
        private Text m_ContenText;
        private CanvasGroup m_CanvasGroup;

        private float m_TargetAlpha;
        private float m_AlphaSpeed;

        private float m_ShowTime;

        private float m_ShowTimer;
        public bool m_bHasMsg = false;
        public string m_TempString;

        public void Start()
        {
            m_CanvasGroup.alpha = 0f;
        }

        #region lifecycle

        /// <summary>
        /// Fades in, stays m_ShowTime seconds, fades out, then closes.
        /// </summary>
        private void Update()
        {
            if (m_bHasMsg)
            {
                // The timer also runs during the fade-in, so with a 2 s show time the toast is
                // fully visible for about 1.75 s.
                m_ShowTimer -= Time.deltaTime;
                if (m_ShowTimer <= 0)
                {
                    m_bHasMsg = false;
                    m_TargetAlpha = 0f;
                }
            }
            float step = m_AlphaSpeed * Time.deltaTime;
            // Clamping to plus or minus step moves alpha at m_AlphaSpeed per second without
            // overshooting; for example, at 50 frames per second the step is 0.08.
            m_CanvasGroup.alpha += Mathf.Clamp(m_TargetAlpha - m_CanvasGroup.alpha, -step, step);
            if (!m_bHasMsg && m_CanvasGroup.alpha <= 0f && m_TempString != null)
            {
                // Clearing m_TempString makes Hide run only once per message.
                m_TempString = null;
                Hide();
            }
        }

        #endregion
        public override void OnClose()
        {
            m_bHasMsg = false;
            m_TempString = null;
            m_TargetAlpha = 0f;
            m_CanvasGroup.alpha = 0f;
        }

        public override void OnShow(object data)
        {
            ShowMessage(data as string);
        }

        #region AGORA_TOOL

        public void ShowMessage(string str)
        {
            m_TempString = str;
            m_ContenText.text = str;
            // A call during a fade-out restarts the timer and fades back in from the current
            // alpha.
            m_ShowTimer = m_ShowTime;
            m_TargetAlpha = 1f;
            m_bHasMsg = true;
        }

        #endregion

        public void ShowTip(string tipText)
        {
            m_TipText.text = tipText;
            m_TipText.gameObject.SetActive(true);
        }

        public void HideTip()
        {
            m_TipText.gameObject.SetActive(false);
        }

        #region ui

        public override void OnInit()
        {
            m_Root = transform;
            m_ShowTime = 2f;
            // A quarter of a second to fade in or out.
            m_AlphaSpeed = 4f;
        }

        #endregion
    }
}
