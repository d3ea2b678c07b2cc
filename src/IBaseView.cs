/// <summary>
/// Base view contract: implementers show and hide a loading state.
/// </summary>
public interface IBaseView
{		
	void ShowLoading();
	void HideLoading();
}
