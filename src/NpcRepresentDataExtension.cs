using UnityEngine;

/// <summary>
/// What Npc reads from its block beyond the 49 bytes the core writes (NpcRepresentData keeps the
/// native layout): the core sends none of it, so each reads as unset and a write is dropped.
/// </summary>
public static class NpcRepresentDataExtension
{
	private static readonly byte[] s_NoBytes = new byte[0];

	private static readonly byte[] s_NoColorDesc = new byte[24];

	private static readonly int[] s_NoFeature = new int[(int)FeatureType.FTCount];

	extension(ref NpcRepresentData data)
	{
		public int nHitBackFlag { get { return 0; } set { } }
	}

	extension(NpcRepresentData data)
	{
		public byte[] nBytesFlag => s_NoBytes;
		// Bit 63 (the feature parts animate) is on: the core's frames are shown animated.
		public long nRepresentFlag => long.MinValue;
		public long nBitFlags => 0L;
		public long nNpcRepresentFlag => 0L;
		public int[] nFeatureResID => s_NoFeature;
		public int nSpecState => 0;
		public int nActiveCast => 0;
		public Vector3 nHNameBarSlotPos => Vector3.zero;
		public byte[] nColorDesc => s_NoColorDesc;
		public long nOwnerRoleID => 0L;
		public int nColorID => 0;
		public int nPortraitFeatureRID => 0;
		public int nPortraitFeatureZoom => 0;
		public int nPortraitFeatureFaceUpDown => 0;
		public int nPortraitFeatureFaceLeftRight => 0;
		public int nTitleResID => 0;
		public int nSkillRange => 0;
		public int nSkillCastRange => 0;
		public byte[] nShowName => s_NoBytes;
	}
}
