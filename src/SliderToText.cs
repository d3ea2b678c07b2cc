using UnityEngine;
using UnityEngine.UI;

public class SliderToText : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// This signature fits Slider.onValueChanged, which passes a float.
	/// </summary>
	public void OnValueChanged(float value)
	{
	}

	public Text sliderText;

	public string[] valueToText;
}
