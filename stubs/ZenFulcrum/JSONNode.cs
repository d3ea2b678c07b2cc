// Stand-in for ZenFulcrum's embedded browser: JSONNode, the value the browser hands to its events (here the loaded page's url and status).
namespace ZenFulcrum.EmbeddedBrowser
{
	public class JSONNode
	{
		public readonly object Value;

		public JSONNode(object value)
		{
			Value = value;
		}
	}
}
