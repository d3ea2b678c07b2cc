using UnityEngine;

/// <summary>
/// What Npc reads from its block beyond the 49 bytes the core writes (NpcRepresentData keeps the
/// native layout): the core sends none of it, so each reads as unset and a write is dropped.
/// </summary>
public static class NpcRepresentDataExtension
{
	extension(ref NpcRepresentData data)
	{
		public int nHitBackFlag { get { return 0; } set { } }
	}

	extension(NpcRepresentData data)
	{
		public byte[] nBytesFlag => new byte[13];
		public long nRepresentFlag => 0L;
		public long nBitFlags => 0L;
		public long nNpcRepresentFlag => 0L;
		public int[] nFeatureResID => new int[(int)FeatureType.FTCount];
		public int nSpecState => 0;
		public int nActiveCast => 0;
		public Vector3 nHNameBarSlotPos => Vector3.zero;
		public byte[] nColorDesc => new byte[24];
		public long nOwnerRoleID => 0L;
		public int nColorID => 0;
		public int nPortraitFeatureRID => 0;
		public int nPortraitFeatureZoom => 0;
		public int nPortraitFeatureFaceUpDown => 0;
		public int nPortraitFeatureFaceLeftRight => 0;
		public int nTitleResID => 0;
		public int nSkillRange => 0;
		public int nSkillCastRange => 0;
		public byte[] nShowName => new byte[0];
	}
}
