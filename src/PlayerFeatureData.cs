/// <summary>
/// A feature change: the NPC template and the resource id of each part.
/// </summary>
public class PlayerFeatureData
{
	public int nNpcResID;

	public int[] nFeatureResID = new int[(int)FeatureType.FTCount];

	public int nSex;

	public int nColorID;

	public int nPortraitFeatureRID;

	public int nPortraitFeatureZoom;

	public int nPortraitFeatureFaceUpDown;

	public int nPortraitFeatureFaceLeftRight;

	public int nBodyResID
	{
		get { return nFeatureResID[(int)FeatureType.FTBody]; }
	}

	public int nWeaponResID
	{
		get { return nFeatureResID[(int)FeatureType.FTWeapon]; }
	}

	public int nMantleResID
	{
		get { return nFeatureResID[(int)FeatureType.FTMantle]; }
	}

	public int nHeadResID
	{
		get { return nFeatureResID[(int)FeatureType.FTHead]; }
	}
}
