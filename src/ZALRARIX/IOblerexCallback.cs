/*
 * Receives login results as a session id, uid and user name, and payment outcomes without data.
 */
namespace ZALRARIX
{
	public interface IOblerexCallback
	{
		void OnLoginSuccess(string sessionId, string uid, string userName);

		void OnLoginCancel();

		void PayCancel();

		void PaySuccess();
	}
}
