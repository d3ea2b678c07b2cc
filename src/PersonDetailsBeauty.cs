/// <summary>
/// A beauty editing page; the page that is open saves its data before memory is cleared.
/// </summary>
public abstract class PersonDetailsBeauty
{
	public abstract void SaveSystemBeautify();
}
