/*
 * An XSingleton<XGame> that owns a LoadingView created together with the instance.
 */
namespace CrossTown
{
	public class XGame : XSingleton<XGame>
	{
		public LoadingView LoadingView = new LoadingView();
	}
}
