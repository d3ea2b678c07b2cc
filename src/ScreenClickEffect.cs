using UnityEngine;

public class ScreenClickEffect : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private Vector3 point;

	public Transform parent;

	/// <summary>
	/// The camera is cached so that Update does not look it up every frame.
	/// </summary>
	private Camera _Camera;

	private GameObject go;
}
