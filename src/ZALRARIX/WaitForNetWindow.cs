/*
 * Shows a spinning loading indicator while a request is pending. Once the wait time runs out, it
 * tells the current SellProductContext that the request timed out. OnShow sets the wait time and
 * starts the countdown, Update counts down and spins the indicator, and OnClose stops it and
 * resets the timer.
 */
using System.Timers;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
namespace ZALRARIX
{
    public class WaitForNetWindow : BaseView
    {
        private Transform m_Root;
        private Transform m_LoadingTransform;
        private float m_RotateSpeed;
        private float m_DefaultTime;
        private bool m_bHasShow;

        private float m_WaitTimer;
        private void Update()
        {
            if (m_bHasShow == true)
            {
                m_WaitTimer -= Time.deltaTime;
                if (m_WaitTimer <= 0)
                {
                    (SampleContext.CurrentContext as SellProductContext).NotifyRequestNetTimeout();
                }
                // At 180 degrees per second, the point makes one full turn every 2 s.
                m_LoadingTransform.localEulerAngles += new Vector3(0, 0, m_RotateSpeed * Time.deltaTime);
            }
        }

        public override void OnInit()
        {
            m_Root = gameObject.transform;
            m_LoadingTransform = m_Root.Find("AnchorLoading/Point");
            m_RotateSpeed = 180.0f;
        }

        public override void OnClose()
        {
            m_WaitTimer = m_DefaultTime;
            m_bHasShow = false;
        }

        /// <summary>
        /// data: the seconds to wait, given by whoever shows the window.
        /// </summary>
        public override void OnShow(object data)
        {
            if (data != null)
                m_DefaultTime = System.Convert.ToSingle(data);
            m_WaitTimer = m_DefaultTime;
            m_bHasShow = true;
        }
    }
}
