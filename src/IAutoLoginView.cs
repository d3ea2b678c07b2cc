/// <summary>
/// View contract adding success and failure callbacks for automatic login.
/// </summary>
public interface IAutoLoginView : IBaseView
{		
	void AutoLoginSuccess(string msg);
	void AutoLoginFail(string errorMsg);
}
