/*
 * Whenever enabled, hides GO and shows it again after Delay seconds, unless disabled first.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class DelayActiveGO : MonoBehaviour
{
	public GameObject GO;

	public float Delay;

	private void OnEnable()
	{
		GO.SetActive(false);
		Invoke("ActivateGO", Delay);
	}

	private void ActivateGO()
	{
		GO.SetActive(true);
	}

	private void OnDisable()
	{
		CancelInvoke("ActivateGO");
	}
}
