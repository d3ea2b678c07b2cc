/*
 * Interface that turns any object into a JSON string.
 */
using System;

namespace belsanix
{
	public interface IToJsoner
	{
		String ToJson(Object obj);
	}
}
