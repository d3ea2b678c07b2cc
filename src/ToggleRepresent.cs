/*
 * Shows imgOn or imgOff to match the Toggle on the same object, from Start on and at every change.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleRepresent : MonoBehaviour
{
	private void Start()
	{
		BindDefaultListener();
		Toggle toggle = GetComponent<Toggle>();
		if (toggle != null)
		{
			// Brings the images in line with the toggle's starting state before any change.
			OnValueChanged(toggle.isOn);
		}
	}

	public void BindDefaultListener()
	{
		Toggle toggle = GetComponent<Toggle>();
		if (toggle != null)
		{
			toggle.onValueChanged.AddListener(OnValueChanged);
		}
	}

	public void OnValueChanged(bool isOn)
	{
		if (imgOn != null)
		{
			imgOn.gameObject.SetActive(isOn);
		}
		if (imgOff != null)
		{
			imgOff.gameObject.SetActive(!isOn);
		}
	}

	public Image imgOn;

	public Image imgOff;
}
