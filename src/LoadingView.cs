/// <summary>
/// The loading screen's count of preload tasks that have finished.
/// </summary>
public class LoadingView
{
	public int FinishedTaskCount;

	public void PreloadTaskFinish()
	{
		FinishedTaskCount++;
	}
}
