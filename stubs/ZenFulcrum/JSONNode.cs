// Stand-in for ZenFulcrum's embedded browser: JSONNode, the value the browser hands to its events; the game's handlers read nothing of it.
namespace ZenFulcrum.EmbeddedBrowser
{
	public class JSONNode
	{
	}
}
