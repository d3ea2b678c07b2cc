/*
 * One log row's UI; clicking its button asks the viewer script to show this row's details.
 */
using UnityEngine;
using UnityEngine.UI;

namespace KGLogView
{
	public class LogSlotILV : MonoBehaviour
	{
		private void Awake()
		{
			button.onClick.AddListener(() => script.ShowDetail(this));
		}

		public IngameLogsViewer script;

		public Image icon;

		public Text content;

		public Button button;

		public Text counter;
	}
}
