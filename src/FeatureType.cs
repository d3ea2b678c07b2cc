/// <summary>
/// Slots of a feature's resource ids (PlayerFeatureData.nFeatureResID); horse and ride share a
/// resource.
/// </summary>
public enum FeatureType
{
	FTBody,
	FTWeapon,
	FTMantle,
	FTHorse,
	FTRide,
	FTHead,
	FTWind,
	FTWeaponEffect,
	FTCount
}
