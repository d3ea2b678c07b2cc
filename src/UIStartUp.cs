/*
 * Runs the startup loading screen. One of two panels shows, depending on whether an update is in
 * progress, while a bar eases toward the progress the loader reports. SetUpdateState maps updater
 * states to a message and switches panels. OnLoadingFinished or DoSkipDlc fills the bar and hides
 * the screen.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIStartUp : MonoBehaviour
{
	private void Awake()
	{
		m_fRealPercent = 0f;
		if (SkipDlc != null)
			SkipDlc.SetActive(false);
	}

	private void Start()
	{
		// Applies whatever SetIsUpdate stored before Start; otherwise the field is false and the
		// loading panel shows.
		SetIsUpdate(m_bIsUpdate);
	}

	private void Update()
	{
		UpdateCommon();
	}

	public void SetIsUpdate(bool bIsUpdate)
	{
		m_bIsUpdate = bIsUpdate;
		if (m_bIsUpdate)
			UpdateActive();
		else
			LoadingActive();
	}

	private void LoadingActive()
	{
		_Loading.SetActive(true);
		_Loading2.SetActive(false);
	}

	public void SetLoadingTips(string szTips)
	{
		_ShenHeShow.text = szTips;
	}

	public void UpdateActive()
	{
		_Loading.SetActive(false);
		_Loading2.SetActive(true);
	}

	public void UpdateCommon()
	{
		// The bar catches up with the real percent over a few frames rather than jumping.
		float shown = Mathf.MoveTowards(_LoadingImg.fillAmount, m_fRealPercent, Time.deltaTime * 2f);
		_LoadingImg.fillAmount = shown;
		// The bar moves at most two per second, a full sweep in half a second. For example, a fill
		// of 0.2 moving toward 0.8 with a deltaTime of 0.05 becomes 0.3 and shows as 30%.
		_LoadingPercent.text = Mathf.FloorToInt(shown * 100f) + "%";
	}

	/// <summary>
	/// Takes the updater's state enum, tying this screen to SolraVik's state set.
	/// </summary>
	public void SetUpdateState(SolraVik.UpdaterState eState)
	{
		// Download switches to the update panel and Finish switches back to the loading panel. The
		// other states only change the message.
		switch (eState)
		{
			case SolraVik.UpdaterState.CheckVersion:
				SetLoadingMainInfo("Checking the version");
				break;
			case SolraVik.UpdaterState.DownloadList:
				SetLoadingMainInfo("Getting the update list");
				break;
			case SolraVik.UpdaterState.Download:
				SetIsUpdate(true);
				SetLoadingMainInfo("Downloading the update");
				break;
			case SolraVik.UpdaterState.Unzip:
				SetLoadingMainInfo("Unpacking the update");
				break;
			case SolraVik.UpdaterState.Finish:
				SetIsUpdate(false);
				SetLoadingMainInfo("Loading");
				break;
			case SolraVik.UpdaterState.Failed:
				SetLoadingMainInfo("Update failed, please check the network");
				break;
		}
	}

	public void SetLoadingProgress(float percent)
	{
		m_fRealPercent = Mathf.Clamp01(percent);
	}

	public void SetLoadingMainInfo(string info)
	{
		_LoadingMainInfo.text = info;
	}

	public void SetLoadingSubInfo(string info)
	{
		Debug.Log("UIStartUp: " + info);
	}

	public void SetLoadingDebugInfo(string info)
	{
		Debug.Log("UIStartUp: " + info);
	}

	public void OnLoadingProgress(int nProgress)
	{
		// Takes a whole percent: 45 becomes 0.45, and 150 is clamped to 1 by SetLoadingProgress.
		SetLoadingProgress(nProgress / 100f);
	}

	public void OnLoadingFinished()
	{
		m_fRealPercent = 1f;
		_LoadingImg.fillAmount = 1f;
		_LoadingPercent.text = "100%";
		// Hiding the object also stops Update, so the bar stays full.
		gameObject.SetActive(false);
	}

	public void SetAppVersion(string szVersion)
	{
		_AppVersion.text = szVersion;
	}

	public void ShowSkipDlcButton(bool bShow)
	{
		SkipDlc.SetActive(bShow);
	}

	public void DoSkipDlc()
	{
		// Without the optional content there is nothing left to wait for.
		ShowSkipDlcButton(false);
		OnLoadingFinished();
	}

	public Image _LoadingImg;
	public Text _LoadingPercent;
	public Text _LoadingMainInfo;
	public Text _AppVersion;
	public Text _ShenHeShow;
	public GameObject _Loading;
	public GameObject _Loading2;
	public GameObject SkipDlc;
	private bool m_bIsUpdate;
	public float m_fRealPercent;
}
