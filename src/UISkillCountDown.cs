using UnityEngine;
using UnityEngine.UI;

public class UISkillCountDown : MonoBehaviour
{
	/// <summary>
	/// Two display modes: time (fTimeNow of fTimeTotal) or points (nUsePoint against nPerUsePoint),
	/// picked by bIsUsePoint.
	/// </summary>
	public void Run(bool bIsUsePoint, int nUsePoint, int nPerUsePoint, float fTimeNow, float fTimeTotal)
	{
	}

	public void SetUsePoint(bool bIsUsePoint, int nPoint, int nPerUsePoint)
	{
	}

	public void SetButtonInteractable(bool bInteractable)
	{
	}

	private void UpdateCDState()
	{
	}

	/// <summary>
	/// The start flag defaults to false, so a plain Reset() call does not start a cycle.
	/// </summary>
	public void Reset(bool start = false)
	{
	}

	private void ShowRefreshEffect()
	{
	}

	private void OnDisable()
	{
	}

	private void OnEnable()
	{
	}

	private void Update()
	{
	}

	public Text _CD;
	public Text _CDUsePoint;
	public Image _Mask;
	public Image _MaskUsePoint;
	public Button _Button;
	public Animation _Effect;
	private bool _Working;
	private float _fTimeNow;
	private float _fTimeTotal;
	private bool _bIsUsePoint;
	private int _nUsePoint;
	private int _nPerUsePoint;
	/// <summary>
	/// Public, so other scripts and the Inspector can read or set it.
	/// </summary>
	public int _ShowCD;
	private bool _running;
}
