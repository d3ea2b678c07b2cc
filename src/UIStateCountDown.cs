using UnityEngine;
using UnityEngine.UI;

public class UIStateCountDown : MonoBehaviour
{
	public void Run(float fLeftTime, float fTimeTotal)
	{
	}

	public void Stop(bool bShowMask)
	{
	}

	public void Reset()
	{
	}

	private void Update()
	{
	}

	public Text _CD;
	public Image _Mask;
	public Button _Button;
	private bool _Working;
	private float _fLeftTime;
	private float _fTimeTotal;
	/// <summary>
	/// Going by the name, the shown time is kept as an int scaled by ten, so the text can change in
	/// tenths.
	/// </summary>
	private int nShowCdMul10;
}
