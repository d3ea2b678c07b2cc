/// <summary>
/// Weapon kinds. WT_NONE is 0, so a default value is WT_NONE.
/// </summary>
public enum WeaponType
{
	WT_NONE,
	WT_MELEE,
	WT_DOUBLE,
	WT_ARROW,
	WT_PAGE
}
