/*
 * Adds three string fields to BaseResponse, so leftSeconds must be parsed before any arithmetic.
 */
namespace RalmeRel;

public class VerifyNameResponse : BaseResponse
{
	public string leftSeconds;

	public string idNumber;

	public string certification;

	public VerifyNameResponse()
	{
	}
}
