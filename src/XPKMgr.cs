using System.Collections.Generic;

namespace CrossTown
{
	/// <summary>
	/// PK relations: the roles this client fights outside a plot.
	/// </summary>
	public class XPKMgr : XSingleton<XPKMgr>
	{
		private readonly HashSet<long> m_EnemyRoles = new HashSet<long>();

		public bool IsEnemyWithoutPlot(long nRoleID)
		{
			return m_EnemyRoles.Contains(nRoleID);
		}
	}
}
