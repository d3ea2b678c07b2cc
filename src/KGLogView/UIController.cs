/*
 * Settings panel that turns logging, upload and file saving on or off and picks two severity
 * levels, passing each change to the popup's viewer and keeping the log, upload and level settings
 * in PlayerPrefs. OnEnable reads the stored values first, then Start finds the child buttons by
 * name, wires their clicks and calls UpdateConfig once. Each click flips or steps one field and
 * ends in UpdateConfig, so viewer, prefs and labels change together. logPopup must be assigned
 * before the object is enabled, as InitLogSet already uses it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace KGLogView
{
    public class UIController : MonoBehaviour
    {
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

        /// <summary>
        /// A level's number is its index here; names are stored and turned back into numbers by
        /// position, so the order must stay fixed.
        /// </summary>
        private static readonly string[] LevelNames = { "Log", "Warning", "Error" };

        private bool enableLog;
        private bool enableUpload;
        private bool enableSaveFile;
        private int logLevel;

        private void OnEnable()
        {
            InitLogSet();
        }

        private void Start()
        {
            // Find looks up direct children by name; a renamed child makes Find return null and
            // the .gameObject access throw.
            LogControlBtn = transform.Find("LogControlBtn").gameObject;
            LogUploadBtn = transform.Find("LogUploadBtn").gameObject;
            LogSaveFileBtn = transform.Find("LogSaveFileBtn").gameObject;
            LogLevelBtn = transform.Find("LogLevelBtn").gameObject;
            LogPopupLevelBtn = transform.Find("LogPopupLevelBtn").gameObject;
            LogControlText = LogControlBtn.GetComponentInChildren<Text>();
            LogUploadText = LogUploadBtn.GetComponentInChildren<Text>();
            LogSaveFileText = LogSaveFileBtn.GetComponentInChildren<Text>();
            LogSavePathText = transform.Find("LogSavePathText").GetComponent<Text>();
            LogLevelText = LogLevelBtn.GetComponentInChildren<Text>();
            LogPopupLevelText = LogPopupLevelBtn.GetComponentInChildren<Text>();
            LogControlBtn.GetComponent<Button>().onClick.AddListener(OnLogControlClick);
            LogUploadBtn.GetComponent<Button>().onClick.AddListener(OnLogUploadClick);
            LogSaveFileBtn.GetComponent<Button>().onClick.AddListener(OnLogSaveFileClick);
            // The level buttons step through the levels.
            LogLevelBtn.GetComponent<Button>().onClick.AddListener(() => OnLogLevelChanged((logLevel + 1) % LevelNames.Length));
            // Wraps the popup level round, e.g. Error at 2 gives (2 + 1) % 3 = 0, which is Log.
            LogPopupLevelBtn.GetComponent<Button>().onClick.AddListener(() => OnLogPopupLevelChanged((logPopup.GetPopLevel() + 1) % LevelNames.Length));
            UpdateConfig();
        }

        private void LogControl()
        {
            enableLog = !enableLog;
            UpdateConfig();
        }

        private void LogUploadControl()
        {
            enableUpload = !enableUpload;
            UpdateConfig();
        }

        private void LogSaveFileControl()
        {
            enableSaveFile = !enableSaveFile;
            // UpdateConfig does not pass the save-file flag on, so the viewer is told here.
            logPopup.ingameLogsViewer.SetSaveFile(enableSaveFile);
            UpdateConfig();
        }

        private void LogLevelControl(int value)
        {
            logLevel = value;
            UpdateConfig();
        }

        private void LogPopupLevelControl(int value)
        {
            logPopup.SetPopLevel(value);
            UpdateConfig();
        }

        /// <summary>
        /// Hands the settings to the viewer and the popup, keeps them for the next start and shows them.
        /// </summary>
        private void UpdateConfig()
        {
            IngameLogsViewer viewer = logPopup.ingameLogsViewer;
            viewer.enableLog = enableLog;
            viewer.SetShowLevel(logLevel);
            PlayerPrefs.SetInt("KGLogView.EnableLog", enableLog ? 1 : 0);
            PlayerPrefs.SetInt("KGLogView.EnableUpload", enableUpload ? 1 : 0);
            // Levels are stored by name; logLevel must be 0 to 2 or indexing throws.
            PlayerPrefs.SetString("KGLogView.LogLevel", LevelNames[logLevel]);
            PlayerPrefs.SetString("KGLogView.PopupLevel", LevelNames[logPopup.GetPopLevel()]);
            // Until Start has found the labels, only the viewer and prefs are updated.
            if (LogControlText == null)
            {
                return;
            }
            LogControlText.text = enableLog ? "Log: on" : "Log: off";
            LogUploadText.text = enableUpload ? "Upload: on" : "Upload: off";
            LogSaveFileText.text = enableSaveFile ? "Save file: on" : "Save file: off";
            LogSavePathText.text = viewer.LogFilePath;
            LogLevelText.text = "Level: " + LevelNames[logLevel];
            LogPopupLevelText.text = "Popup: " + LevelNames[logPopup.GetPopLevel()];
        }

        private void InitLogSet()
        {
            // Without stored keys, logging starts on and upload off.
            enableLog = PlayerPrefs.GetInt("KGLogView.EnableLog", 1) == 1;
            enableUpload = PlayerPrefs.GetInt("KGLogView.EnableUpload", 0) == 1;
            logLevel = GetLevel(PlayerPrefs.GetString("KGLogView.LogLevel", LevelNames[0]));
            // The popup level defaults to Error, index 2.
            logPopup.SetPopLevel(GetLevel(PlayerPrefs.GetString("KGLogView.PopupLevel", LevelNames[2])));
        }

        private int GetLevel(string level)
        {
            // An unknown stored name gives IndexOf -1, which Max turns into 0 (Log), so a bad pref
            // cannot break indexing.
            return System.Math.Max(0, System.Array.IndexOf(LevelNames, level));
        }

        private void OnLogControlClick()
        {
            LogControl();
        }

        private void OnLogUploadClick()
        {
            LogUploadControl();
        }

        private void OnLogSaveFileClick()
        {
            LogSaveFileControl();
        }

        /// <summary>
        /// The value is already kept in range by the wrap in Start.
        /// </summary>
        private void OnLogLevelChanged(int value)
        {
            LogLevelControl(value);
        }

        private void OnLogPopupLevelChanged(int value)
        {
            LogPopupLevelControl(value);
        }
    }
}
