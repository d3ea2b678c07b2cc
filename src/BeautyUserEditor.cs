/// <summary>
/// The character beauty editor; personDetailsBeauty is the open editing page, if any.
/// </summary>
public class BeautyUserEditor
{
	public static readonly BeautyUserEditor Instance = new BeautyUserEditor();

	public PersonDetailsBeauty personDetailsBeauty;
}
