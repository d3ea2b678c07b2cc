// Stand-in for CppApi, the game's native core (not here): the represent part. It keeps the three represent callbacks the game sets, sends the core's events through them, owns the NpcRepresentData blocks it hands out (written by a try or a test as the core's frames) and keeps the positions the game reports back.
using System.Collections.Generic;
using System.Runtime.InteropServices;

public static partial class CppApi
{
	public delegate int RepresentEventDelegate(int nType, int nParam1, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10);

	public delegate int RepresentEventDelegate64(int nType, long nParam1, long nParam2, long nParam3, long nParam4, long nParam5, long nParam6, long nParam7, long nParam8);

	public delegate int RepresentEventStrDelegate(int nType, int nParam1, string strParam1, string strParam2);

	/// <summary>A position the game reported for an NPC, in the core's units, and whether it moved.</summary>
	public struct NpcReportedPos
	{
		public float fX;
		public float fY;
		public float fZ;
		public bool bMove;
	}

	static RepresentEventDelegate s_represent;

	static RepresentEventDelegate64 s_represent64;

	static RepresentEventStrDelegate s_representStr;

	static readonly HashSet<nint> s_npcBlocks = new HashSet<nint>();

	static readonly Dictionary<int, NpcReportedPos> s_npcPos = new Dictionary<int, NpcReportedPos>();

	public static void SetCSharpCallback(RepresentEventDelegate callback)
	{
		s_represent = callback;
	}

	public static void SetCSharpCallback(RepresentEventDelegate64 callback)
	{
		s_represent64 = callback;
	}

	public static void SetCSharpCallback(RepresentEventStrDelegate callback)
	{
		s_representStr = callback;
	}

	/// <summary>The core sends an int event: its type and up to ten parameters (the rest 0).</summary>
	public static int SendRepresentEvent(int nType, params int[] p)
	{
		int[] a = new int[10];
		System.Array.Copy(p, a, System.Math.Min(p.Length, 10));
		return s_represent(nType, a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9]);
	}

	/// <summary>The core sends a 64-bit event: its type and up to eight parameters (the rest 0).</summary>
	public static int SendRepresentEvent64(int nType, params long[] p)
	{
		long[] a = new long[8];
		System.Array.Copy(p, a, System.Math.Min(p.Length, 8));
		return s_represent64(nType, a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7]);
	}

	/// <summary>The core sends a string event.</summary>
	public static int SendRepresentEventStr(int nType, int nParam1, string strParam1, string strParam2)
	{
		return s_representStr(nType, nParam1, strParam1, strParam2);
	}

	/// <summary>A new NPC's represent block, zeroed, owned by the core.</summary>
	public static unsafe nint CreateNpcRepresentData()
	{
		nint block = Marshal.AllocHGlobal(sizeof(NpcRepresentData));
		*(NpcRepresentData*)block = default(NpcRepresentData);
		s_npcBlocks.Add(block);
		return block;
	}

	public static void ReleaseNpcRepresentData(nint block)
	{
		if (s_npcBlocks.Remove(block))
		{
			Marshal.FreeHGlobal(block);
		}
	}

	/// <summary>The core writes an NPC's state for the frame into its block.</summary>
	public static unsafe void WriteNpcRepresentData(nint block, NpcRepresentData data)
	{
		if (s_npcBlocks.Contains(block))
		{
			*(NpcRepresentData*)block = data;
		}
	}

	/// <summary>The game reports where it shows an NPC.</summary>
	public static void SetNpcRepresentPos(int nNpcID, float fX, float fY, float fZ, bool bMove)
	{
		s_npcPos[nNpcID] = new NpcReportedPos { fX = fX, fY = fY, fZ = fZ, bMove = bMove };
	}

	/// <summary>The position the game last reported for an NPC.</summary>
	public static bool GetNpcRepresentPos(int nNpcID, out NpcReportedPos pos)
	{
		return s_npcPos.TryGetValue(nNpcID, out pos);
	}
}
