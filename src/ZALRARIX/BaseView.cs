using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace ZALRARIX
{
    /// <summary>
    /// A window that WinManager opens by name: OnInit once when it is loaded, OnShow with the
    /// caller's data each time it is shown, OnClose when it is closed.
    /// </summary>
    public class BaseView : MonoBehaviour, IBaseView
    {
        public virtual void OnInit()
        {
        }

        public virtual void OnShow(object data)
        {
        }

        public virtual void OnClose()
        {
        }

        public virtual void ShowLoading()
        {
        }

        public virtual void HideLoading()
        {
        }

        /// <summary>The window's object carries its name in WinManager.</summary>
        public void Hide()
        {
            WinManager.Instance.CloseUI(gameObject.name);
        }

        public void addButtonClick(GameObject go, UnityAction action)
        {
            go.GetComponent<Button>().onClick.AddListener(action);
        }
    }
}
