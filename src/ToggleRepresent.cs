using UnityEngine;
using UnityEngine.UI;

public class ToggleRepresent : MonoBehaviour
{
	private void Start()
	{
	}

	public void BindDefaultListener()
	{
	}

	/// <summary>
	/// This signature fits Toggle.onValueChanged, which passes a bool.
	/// </summary>
	public void OnValueChanged(bool isOn)
	{
	}

	public Image imgOn;

	public Image imgOff;
}
