/// <summary>
/// The loading screen; the headless player shows no progress for the preload tasks.
/// </summary>
public class LoadingView
{
	public void PreloadTaskFinish()
	{
	}
}
