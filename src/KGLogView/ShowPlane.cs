using UnityEngine;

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
				return default(bool);
			}
		}

		public void PlaneController()
		{
		}

		public GameObject plane;

		public GameObject ClosePlane;

		private bool isShow;
	}
}
