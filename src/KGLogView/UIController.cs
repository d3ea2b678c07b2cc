using UnityEngine;
using UnityEngine.UI;

namespace KGLogView
{
    public class UIController : MonoBehaviour
    {
        /// <summary>
        /// Public, so Unity serializes it and it can be assigned in the Inspector; the private
        /// references below are not serialized and never appear there.
        /// </summary>
        public LogPopup logPopup;

        private GameObject LogControlBtn;
        private GameObject LogUploadBtn;
        private GameObject LogSaveFileBtn;
        private GameObject LogLevelBtn;
        private GameObject LogPopupLevelBtn;
        private Text LogControlText;
        private Text LogUploadText;
        private Text LogSaveFileText;
        private Text LogSavePathText;
        private Text LogLevelText;
        private Text LogPopupLevelText;

        private bool enableLog;
        private bool enableUpload;
        private bool enableSaveFile;
        private int logLevel;

        /// <summary>
        /// Unity calls this on every enable of the component, and on the first enable it runs
        /// before Start.
        /// </summary>
        private void OnEnable()
        {
        }

        private void Start()
        {
        }

        private void LogControl()
        {
        }

        private void LogUploadControl()
        {
        }

        private void LogSaveFileControl()
        {
        }

        private void LogLevelControl(int value)
        {
        }

        private void LogPopupLevelControl(int value)
        {
        }

        private void UpdateConfig()
        {
        }

        private void InitLogSet()
        {
        }

        private int GetLevel(string level)
        {
            return default(int);
        }

        private void OnLogControlClick()
        {
        }

        private void OnLogUploadClick()
        {
        }

        private void OnLogSaveFileClick()
        {
        }

        private void OnLogLevelChanged(int value)
        {
        }

        private void OnLogPopupLevelChanged(int value)
        {
        }
    }
}
