// Stand-in for the maker's rich-text component: a UI graphic holding its text; nothing is parsed, laid out or drawn.
using UnityEngine.UI;

namespace Seasun.tc.RichTxt
{
	public class RichTxt : MaskableGraphic
	{
		public string text { get; private set; } = "";

		/// <summary>Rebuild the mesh at once on a change; nothing is drawn here.</summary>
		public bool forceMeshUpdate { get; set; }

		public void SetText(string value)
		{
			text = value ?? "";
		}

		public void Clear()
		{
			text = "";
		}
	}
}
