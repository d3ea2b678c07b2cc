using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace ZALRARIX
{
    /// <summary>
    /// Opens and closes windows by name, keeping the loaded objects in a dictionary plus a list of
    /// names.
    /// </summary>
    public class WinManager : Singleton<WinManager>
    {
        #region Fields

        private MsgProcess m_MsgProcess;

        private GameObject m_LopperPrefab;

        private Canvas m_LopperCanvas;

        private Dictionary<string, GameObject> m_LoadedWindowsObj;

        /// <summary>
        /// Kept next to the dictionary; a window's name belongs in both or in neither.
        /// </summary>
        private List<string> m_LoadedWindowsList;

        private bool hadBeenInit;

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

        /// <summary>
        /// Values start at 1, so default(WinOperation), which is 0, is not a named member.
        /// </summary>
        public enum WinOperation : int
        {
            Show = 1,

            Close = 2,

            ShowToast = 3,

            CallBack = 4,

            ShowTips = 5
        }

        /// <summary>
        /// Delegate with no parameters for work queued to the main thread.
        /// </summary>
        public delegate void MainTheadFunction();

        public void Init()
        {
        }

        public void OnDestroy()
        {
        }

        private void __CreateCanvas()
        {
        }

        /// <summary>
        /// Private Update on a class that derives from Singleton; it only runs if Unity drives this
        /// object as a component.
        /// </summary>
        private void Update()
        {
        }

        public void SendMsg(WinOperation operationName, MsgProcess.MsgCallBack cb, string winName, object userData)
        {
        }

        public void ShowToast(string msg)
        {
        }

        public void ShowTips(string msg)
        {
        }

        public void ShowUI(string winName, object data = null)
        {
        }

        public void CloseUI(string winName)
        {
        }

        private void __OpenUI(string winName, object data)
        {
        }

        private void __UIClose(string winName)
        {
        }

        /// <summary>
        /// Takes a window name even though it closes all windows.
        /// </summary>
        public void CloseAllUI(string winName)
        {
        }

        /// <summary>
        /// The delegate runs later on the main thread, so a null function fails only when it is
        /// invoked there, not here.
        /// </summary>
        public void RunOnMainThread(MainTheadFunction function)
        {
            // Loom passes an argument that is discarded; function is captured by the lambda.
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
