using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIStartUp : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void SetIsUpdate(bool bIsUpdate)
	{
	}

	private void LoadingActive()
	{
	}

	public void SetLoadingTips(string szTips)
	{
	}

	public void UpdateActive()
	{
	}

	public void UpdateCommon()
	{
	}

	/// <summary>
	/// Takes the updater's state enum, tying this screen to SolraVik's state set.
	/// </summary>
	public void SetUpdateState(SolraVik.UpdaterState eState)
	{
	}

	/// <summary>
	/// The percent arrives as a float here, but OnLoadingProgress takes an int, so callers use two
	/// scales.
	/// </summary>
	public void SetLoadingProgress(float percent)
	{
	}

	public void SetLoadingMainInfo(string info)
	{
	}

	public void SetLoadingSubInfo(string info)
	{
	}

	public void SetLoadingDebugInfo(string info)
	{
	}

	public void OnLoadingProgress(int nProgress)
	{
	}

	public void OnLoadingFinished()
	{
	}

	public void SetAppVersion(string szVersion)
	{
	}

	public void ShowSkipDlcButton(bool bShow)
	{
	}

	public void DoSkipDlc()
	{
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
	/// <summary>
	/// Public, so the real percent stays readable apart from the shown bar.
	/// </summary>
	public float m_fRealPercent;
}
