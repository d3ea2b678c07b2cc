/// <summary>
/// View contract with success and failure callbacks for getting player state.
/// </summary>
public interface IGetPlayerStateView : IBaseView
{		
	void GetPlayerStateSuccess();
	void GetPlayerStateFail();
}
