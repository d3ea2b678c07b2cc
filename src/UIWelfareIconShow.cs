using UnityEngine;

public class UIWelfareIconShow : MonoBehaviour
{
	public bool isShowIcon;

	private void Start()
	{
		Update();
	}

	/// <summary>
	/// Unity calls Update every frame while the component is enabled.
	/// </summary>
	private void Update()
	{
		// The icon, the first child, shows while isShowIcon is set.
		GameObject icon = transform.GetChild(0).gameObject;
		if (icon.activeSelf != isShowIcon)
		{
			icon.SetActive(isShowIcon);
		}
	}
}
