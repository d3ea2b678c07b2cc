using UnityEngine;
using UnityEngine.UI;

namespace KGLogView
{
	public class ShowPlane : MonoBehaviour
	{
		/// <summary>
		/// The shown state is read-only from outside this class.
		/// </summary>
		public bool IsShow
		{
			get
			{
				return isShow;
			}
		}

		private void Awake()
		{
			// Starts closed, to the button that opens it.
			plane.SetActive(isShow);
			ClosePlane.SetActive(!isShow);
			ClosePlane.GetComponent<Button>()?.onClick.AddListener(PlaneController);
		}

		/// <summary>Opens the plane, or closes it to its open button.</summary>
		public void PlaneController()
		{
			isShow = !isShow;
			plane.SetActive(isShow);
			ClosePlane.SetActive(!isShow);
		}

		public GameObject plane;

		public GameObject ClosePlane;

		private bool isShow;
	}
}
