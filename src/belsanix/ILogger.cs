/*
 * Four-level logging interface where each level takes a message string and one object.
 */
namespace belsanix
{
	public interface ILogger
	{
		void Error(string log, object obj);

		void Warn(string log, object obj);

		void Info(string log, object obj);

		void Debug(string log, object obj);
	}
}
