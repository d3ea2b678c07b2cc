/*
 * Runs UI windows on a screen-overlay canvas, with requests accepted from any thread. SendMsg
 * turns each request into an action, queues it under a lock and asks Loom to run Update, which
 * drains the queue on the main thread. A window loads from Resources by name on its first show and
 * is then cached under the canvas. Closing only hides it, so OnInit runs once per instance. Init
 * builds the canvas once and __OpenUI calls Init itself; OnDestroy tears the canvas down so the
 * next Init rebuilds it.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace ZALRARIX
{
    public class WinManager : Singleton<WinManager>
    {
        #region Fields

        private MsgProcess m_MsgProcess;

        private GameObject m_LopperPrefab;

        private Canvas m_LopperCanvas;

        private Dictionary<string, GameObject> m_LoadedWindowsObj;

        private List<string> m_LoadedWindowsList;

        private bool hadBeenInit;

        /// <summary>
        /// Messages sent from any thread, handled by Update on the main thread.
        /// </summary>
        private readonly Queue<KeyValuePair<WinOperation, System.Action>> m_Msgs = new Queue<KeyValuePair<WinOperation, System.Action>>();

        /// <summary>
        /// Windows load from here by name.
        /// </summary>
        private const string WindowsPath = "XGSDK/UI/";

        #endregion

        #region Properties

        public Canvas LopperCanvas {
            get {
                return m_LopperCanvas;
            }
            set {
                m_LopperCanvas = value;
            }
        }

        public GameObject LopperPrefab {
            get {
                return m_LopperPrefab;
            }
            set {
                m_LopperPrefab = value;
            }
        }

        #endregion

        #region Operations

        public enum WinOperation : int
        {
            Show = 1,

            Close = 2,

            ShowToast = 3,

            CallBack = 4,

            ShowTips = 5
        }

        public delegate void MainTheadFunction();

        public void Init()
        {
            // A second call returns here, so the canvas and caches are built only once until
            // OnDestroy clears the flag.
            if (hadBeenInit)
                return;
            m_LoadedWindowsObj = new Dictionary<string, GameObject>();
            m_LoadedWindowsList = new List<string>();
            __CreateCanvas();
            hadBeenInit = true;
        }

        public void OnDestroy()
        {
            if (m_LopperCanvas != null)
                Object.Destroy(m_LopperCanvas.gameObject);
            m_LopperCanvas = null;
            m_LoadedWindowsObj = null;
            m_LoadedWindowsList = null;
            hadBeenInit = false;
        }

        private void __CreateCanvas()
        {
            GameObject go = new GameObject("XGSDKCanvas", typeof(RectTransform));
            // Keeps the canvas, and the windows under it, across scene loads; the GraphicRaycaster
            // added below lets its UI receive clicks.
            Object.DontDestroyOnLoad(go);
            m_LopperCanvas = go.AddComponent<Canvas>();
            m_LopperCanvas.renderMode = RenderMode.ScreenSpaceOverlay;
            // Above the game's own UI.
            m_LopperCanvas.sortingOrder = 1000;
            go.AddComponent<GraphicRaycaster>();
        }

        private void Update()
        {
            while (true)
            {
                KeyValuePair<WinOperation, System.Action> msg;
                // The lock covers only the dequeue and the action runs outside it. Other threads
                // can enqueue in the meantime, and a message queued by the action is handled in
                // this same loop.
                lock (m_Msgs)
                {
                    if (m_Msgs.Count == 0)
                        return;
                    msg = m_Msgs.Dequeue();
                }
                // If an action throws, the loop ends and the rest of the queue waits for the next
                // Update.
                msg.Value();
            }
        }

        public void SendMsg(WinOperation operationName, MsgProcess.MsgCallBack cb, string winName, object userData)
        {
            System.Action action;
            switch (operationName)
            {
                case WinOperation.Show:
                    action = () => __OpenUI(winName, userData);
                    break;
                case WinOperation.Close:
                    action = () => __UIClose(winName);
                    break;
                // ToastPanel and TipsWindow ignore winName and always open their fixed window,
                // with userData as its data.
                case WinOperation.ShowToast:
                    action = () => __OpenUI("ToastPanel", userData);
                    break;
                case WinOperation.ShowTips:
                    action = () => __OpenUI("TipsWindow", userData);
                    break;
                default:
                    // CallBack and any other value land here and run cb with userData, so those
                    // messages need a non-null cb.
                    action = () => cb(userData);
                    break;
            }
            lock (m_Msgs)
                m_Msgs.Enqueue(new KeyValuePair<WinOperation, System.Action>(operationName, action));
            // Each message schedules one Update. With three messages sent before the main thread
            // runs, the first Update handles all three and the other two find the queue empty and
            // return.
            RunOnMainThread(Update);
        }

        public void ShowToast(string msg)
        {
            SendMsg(WinOperation.ShowToast, null, "ToastPanel", msg);
        }

        public void ShowTips(string msg)
        {
            SendMsg(WinOperation.ShowTips, null, "TipsWindow", msg);
        }

        public void ShowUI(string winName, object data = null)
        {
            SendMsg(WinOperation.Show, null, winName, data);
        }

        public void CloseUI(string winName)
        {
            SendMsg(WinOperation.Close, null, winName, null);
        }

        /// <summary>
        /// A window is loaded and initialised once, then shown on top of the others with the data.
        /// </summary>
        private void __OpenUI(string winName, object data)
        {
            Init();
            GameObject obj;
            // Windows are looked up by name, so showing an open window again only raises it and
            // calls OnShow again.
            if (!m_LoadedWindowsObj.TryGetValue(winName, out obj))
            {
                GameObject prefab = Resources.Load<GameObject>(WindowsPath + winName);
                if (prefab == null)
                {
                    Debug.LogError("WinManager: no window " + winName);
                    // Nothing is cached after a failed load, so the next show of that name tries
                    // Resources again.
                    return;
                }
                // With worldPositionStays false, the window keeps its prefab layout relative to
                // the canvas. The prefab root must carry a BaseView, because OnInit and OnShow are
                // called on it.
                obj = Object.Instantiate(prefab, m_LopperCanvas.transform, false);
                obj.name = winName;
                m_LoadedWindowsObj[winName] = obj;
                m_LoadedWindowsList.Add(winName);
                obj.GetComponent<BaseView>().OnInit();
            }
            obj.SetActive(true);
            // The last sibling draws last, so the window shows above the other windows on the
            // canvas.
            obj.transform.SetAsLastSibling();
            XGOpenSdk(winName);
            obj.GetComponent<BaseView>().OnShow(data);
        }

        private void __UIClose(string winName)
        {
            GameObject obj;
            // Closing before Init, with an unknown name, or for a window already hidden does
            // nothing, so OnClose runs only for a window that is showing.
            if (m_LoadedWindowsObj == null || !m_LoadedWindowsObj.TryGetValue(winName, out obj) || !obj.activeSelf)
                return;
            obj.GetComponent<BaseView>().OnClose();
            obj.SetActive(false);
            XGCloseSdk(winName);
        }

        public void CloseAllUI(string winName)
        {
            RunOnMainThread(() =>
            {
                // The list is copied first, so a window opened from an OnClose cannot change the
                // list during the loop.
                if (m_LoadedWindowsList != null)
                    foreach (string name in m_LoadedWindowsList.ToArray())
                        __UIClose(name);
            });
        }

        /// <summary>
        /// The lopper canvas scales itself with the screen, so a window needs no extra scale.
        /// </summary>
        public float GetCurrentViewHeightFactor()
        {
            return 1f;
        }

        public void RunOnMainThread(MainTheadFunction function)
        {
            Loom.QueueOnMainThread(ignored => function());
        }

        private void XGOpenSdk(string winName)
        {
        }

        private void XGCloseSdk(string winName)
        {
        }

        #endregion
    }
}
