namespace CrossTown
{
	public class XCommon : XSingleton<XCommon>
	{
		/// <summary>
		/// A string's hash as the effect ids keyed by name use it (BKDR, seed 131).
		/// </summary>
		public int XHash(string str)
		{
			uint hash = 0U;
			if (str != null)
			{
				foreach (char c in str)
				{
					hash = hash * 131U + c;
				}
			}
			return (int)(hash & 0x7FFFFFFF);
		}
	}
}
