using System.Collections.Generic;
using UnityEngine;

namespace RalmeRel
{
	/// <summary>
	/// Opens the passport windows by their prefab path under Resources (one instance per path, kept
	/// hidden when closed), and shows notices and network errors.
	/// </summary>
	public class UIManager
	{
		public static UIManager view = new UIManager();

		readonly Dictionary<string, GameObject> m_views = new Dictionary<string, GameObject>();

		TimerDriver m_driver;

		public BaseView CurrentView { get; private set; }

		public string CurrentPath { get; private set; }

		public string LastNotice { get; private set; }

		/// <summary>The object the passport layer's timers and HTTP calls run on.</summary>
		public MonoBehaviour Host
		{
			get
			{
				if (!m_driver)
					m_driver = new GameObject("PassportTimerDriver").AddComponent<TimerDriver>();
				return m_driver;
			}
		}

		public BaseView OnShowView(string path, object data = null)
		{
			// The windows' countdowns run on the driver.
			_ = Host;
			GameObject go = Load(path);
			if (go == null)
			{
				Debug.LogWarning("UIManager: no view " + path);
				return null;
			}
			go.SetActive(true);
			BaseView view = go.GetComponent<BaseView>();
			CurrentPath = path;
			CurrentView = view;
			if (view != null)
				view.OnShow(data);
			return view;
		}

		public void OnCloseView(BaseView view)
		{
			if (!view)
				return;
			view.gameObject.SetActive(false);
			if (CurrentView == view)
			{
				CurrentView = null;
				CurrentPath = null;
			}
		}

		public void OnShowNotice(string msg)
		{
			LastNotice = msg;
			Debug.Log("Passport notice: " + msg);
			GameObject go = Load("Passport/TipPanel");
			TipPanel tip = go == null ? null : go.GetComponent<TipPanel>();
			if (tip != null)
				tip.ShowTip(msg);
		}

		public void OnNetWorkError(HttpModel.UnityHttpErrorResponse response)
		{
			NetPrompt.ShowNetError(response.code);
		}

		/// <summary>The instance of a view, made (and its window initialised) the first time.</summary>
		GameObject Load(string path)
		{
			GameObject go;
			if (!m_views.TryGetValue(path, out go) || !go)
			{
				GameObject prefab = Resources.Load<GameObject>(path);
				if (prefab == null)
					return null;
				go = Object.Instantiate(prefab);
				m_views[path] = go;
				BaseView created = go.GetComponent<BaseView>();
				if (created != null)
					created.OnInit();
			}
			return go;
		}
	}
}
