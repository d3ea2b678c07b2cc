using UnityEngine;

public class UIWelfareIconShow : MonoBehaviour
{
	public bool isShowIcon;

	private void Start()
	{
	}

	/// <summary>
	/// Unity calls Update every frame while the component is enabled.
	/// </summary>
	private void Update()
	{
	}
}
