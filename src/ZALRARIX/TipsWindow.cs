/*
 * Shows a modal tip: OnShow puts the given text in the tips label, and the confirm button hides
 * the window.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ZALRARIX
{
    public class TipsWindow : BaseView
    {
        private Transform m_Root;
        private Text tips;
        private Text title;
        private Button m_ConfirmButton;
        private Text m_ConfirmButtonText;

        #region life cycle

        public override void OnInit()
        {
            addButtonClick(m_ConfirmButton.gameObject, OnClickConfimButton);
        }

        public override void OnClose()
        {
        }

        public override void OnShow(object data)
        {
            // Data that is not a string leaves the label with null text.
            tips.text = data as string;
        }
        #endregion

        #region UI Callback

        void OnClickConfimButton()
        {
            Hide();
        }

        #endregion
    }
}
