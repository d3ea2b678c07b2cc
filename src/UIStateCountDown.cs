using UnityEngine;
using UnityEngine.UI;

public class UIStateCountDown : MonoBehaviour
{
	public void Run(float fLeftTime, float fTimeTotal)
	{
		_fLeftTime = fLeftTime;
		_fTimeTotal = fTimeTotal;
		_Working = fLeftTime > 0f && fTimeTotal > 0f;
		nShowCdMul10 = -1;
		if (!_Working)
			Stop(false);
	}

	public void Stop(bool bShowMask)
	{
		_Working = false;
		_fLeftTime = 0f;
		nShowCdMul10 = 0;
		if (_CD != null)
			_CD.text = "";
		if (_Mask != null)
			_Mask.fillAmount = bShowMask ? 1f : 0f;
	}

	public void Reset()
	{
		Stop(false);
	}

	private void Update()
	{
		if (!_Working)
			return;
		_fLeftTime -= Time.deltaTime;
		if (_fLeftTime <= 0f)
		{
			Stop(false);
			return;
		}
		if (_Mask != null)
			_Mask.fillAmount = _fLeftTime / _fTimeTotal;
		// Whole seconds from ten up, tenths below.
		int show = Mathf.CeilToInt(_fLeftTime * 10f);
		if (show != nShowCdMul10 && _CD != null)
			_CD.text = show >= 100 ? (show / 10).ToString() : (show / 10f).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
		nShowCdMul10 = show;
	}

	public Text _CD;
	public Image _Mask;
	public Button _Button;
	private bool _Working;
	private float _fLeftTime;
	private float _fTimeTotal;
	/// <summary>
	/// The shown time, kept as an int scaled by ten, so the text can change in tenths.
	/// </summary>
	private int nShowCdMul10;
}
