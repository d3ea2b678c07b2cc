/// <summary>
/// Slots of a feature's resource ids (PlayerFeatureData.nFeatureResID); horse and ride share a
/// resource. Npc loads slot i as the part (PlayerPart)(i + 1) for the slots under 8, so each part's
/// slot sits there; head and ride lie past them (no slot reaches their part).
/// </summary>
public enum FeatureType
{
	FTBody,
	FTWeapon = 4,
	FTMantle,
	FTWind,
	FTHorse = 8,
	FTRide,
	FTHead,
	FTWeaponEffect,
	FTCount
}
