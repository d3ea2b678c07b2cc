using System.Runtime.InteropServices;

/// <summary>
/// Pack = 1 removes padding, so fields sit back to back in declaration order; any block copy into
/// this struct depends on that exact layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct NpcRepresentData
{
	public byte m_byActId;

	public int m_nActFrame;

	public int m_nTotalFrame;

	public int m_nX;

	public int m_nY;

	public int m_nZ;

	public int m_nDir;

	public long m_nCurHP;

	public long m_nMaxHP;

	public byte m_byDoing;

	public byte m_byBloodType;

	public byte m_byNameType;

	public byte m_byCaptain;

	public int m_nSpeed;
}
