/*
 * Drives a skill button's cooldown display. Run or Reset sets the remaining and total time, Update
 * counts it down each frame, and UpdateCDState redraws the masks and texts from that state. In
 * use-point mode the skill stays usable during cooldown while enough points remain.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISkillCountDown : MonoBehaviour
{
	public void Run(bool bIsUsePoint, int nUsePoint, int nPerUsePoint, float fTimeNow, float fTimeTotal)
	{
		_fTimeNow = fTimeNow;
		_fTimeTotal = fTimeTotal;
		// Both times must be positive, which also keeps the fill division in UpdateCDState away
		// from zero.
		_Working = fTimeNow > 0f && fTimeTotal > 0f;
		_running = _Working;
		SetUsePoint(bIsUsePoint, nUsePoint, nPerUsePoint);
	}

	public void SetUsePoint(bool bIsUsePoint, int nPoint, int nPerUsePoint)
	{
		_bIsUsePoint = bIsUsePoint;
		_nUsePoint = nPoint;
		_nPerUsePoint = nPerUsePoint;
		_ShowCD = -1;
		UpdateCDState();
	}

	public void SetButtonInteractable(bool bInteractable)
	{
		if (_Button != null)
			_Button.interactable = bInteractable;
	}

	private void UpdateCDState()
	{
		float fill = _Working ? _fTimeNow / _fTimeTotal : 0f;
		// In use-point mode the skill waits on the cooldown only when too few points are left.
		bool blocked = _Working && (!_bIsUsePoint || _nUsePoint < _nPerUsePoint);
		if (_Mask != null)
			_Mask.fillAmount = blocked ? fill : 0f;
		// With 2.3 seconds left this shows 3. The text is rewritten only when that whole number
		// changes; setting _ShowCD to -1 forces a rewrite.
		int show = blocked ? Mathf.CeilToInt(_fTimeNow) : 0;
		if (show != _ShowCD && _CD != null)
			_CD.text = show > 0 ? show.ToString() : "";
		_ShowCD = show;
		if (_MaskUsePoint != null)
			_MaskUsePoint.fillAmount = _bIsUsePoint ? fill : 0f;
		if (_CDUsePoint != null)
			_CDUsePoint.text = _bIsUsePoint ? _nUsePoint.ToString() : "";
	}

	public void Reset(bool start = false)
	{
		// Reset(true) restarts from the full total, and Reset() clears the cooldown and stops it.
		_fTimeNow = start ? _fTimeTotal : 0f;
		_Working = start && _fTimeTotal > 0f;
		_running = _Working;
		_ShowCD = -1;
		UpdateCDState();
	}

	private void ShowRefreshEffect()
	{
		if (_Effect == null)
			return;
		_Effect.gameObject.SetActive(true);
		_Effect.Play();
	}

	private void OnDisable()
	{
		if (_Effect != null)
			_Effect.gameObject.SetActive(false);
	}

	private void OnEnable()
	{
		_ShowCD = -1;
		UpdateCDState();
	}

	private void Update()
	{
		if (!_running)
			return;
		_fTimeNow -= Time.deltaTime;
		// On reaching zero the timer clamps, stops and plays the refresh effect once, before a
		// final redraw.
		if (_fTimeNow <= 0f)
		{
			_fTimeNow = 0f;
			_Working = false;
			_running = false;
			ShowRefreshEffect();
		}
		UpdateCDState();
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
	public int _ShowCD;
	private bool _running;
}
