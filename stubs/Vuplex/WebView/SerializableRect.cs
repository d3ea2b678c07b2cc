// Stand-in for the Vuplex web view (a browser, not here): SerializableRect, a rectangle in a page message; VideoRectChangedMessageValue only names it.
using System;

namespace Vuplex.WebView
{
	[Serializable]
	public class SerializableRect
	{
	}
}
