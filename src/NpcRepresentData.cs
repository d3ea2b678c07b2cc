/*
 * Holds one NPC's display state as a single flat value: action and frames, position, direction,
 * HP, status bytes, flag words, a resource id per feature slot, portrait settings and name.
 * Fixed-size inline buffers keep every field inside the struct, so its size and layout never vary.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// Pack = 1 removes alignment padding, so m_nActFrame starts directly after the one-byte m_byActId.
/// Reordering, adding or resizing any field shifts the offset of every later field.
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

	public int nHitBackFlag;

	public Bytes nBytesFlag;

	public long nRepresentFlag;

	public long nBitFlags;

	public long nNpcRepresentFlag;

	/// <summary>
	/// Its length follows FeatureType.FTCount, so changing that count changes the size of this
	/// struct and the offsets of every field after this one.
	/// </summary>
	public FeatureResIDs nFeatureResID;

	public int nSpecState;

	public int nActiveCast;

	public Vector3 nHNameBarSlotPos;

	public Bytes nColorDesc;

	public long nOwnerRoleID;

	public int nColorID;

	public int nPortraitFeatureRID;

	public int nPortraitFeatureZoom;

	public int nPortraitFeatureFaceUpDown;

	public int nPortraitFeatureFaceLeftRight;

	public int nTitleResID;

	public int nSkillRange;

	public int nSkillCastRange;

	public Bytes nShowName;

	/// <summary>A run of bytes in the block: flag bits, colours, or a zero-terminated UTF-8 name.</summary>
	[InlineArray(32)]
	public struct Bytes
	{
		private byte m_byElement;
	}

	/// <summary>A resource id for each FeatureType slot.</summary>
	[InlineArray((int)FeatureType.FTCount)]
	public struct FeatureResIDs
	{
		private int m_nElement;
	}
}
