namespace Game.Common;

public enum RtoType
{
	eUnknown = -1,
	eNpc,
	eMissle,
	eFightFlag,
	eHeadTitle,
	/// <summary>
	/// eCount equals the number of real kinds, 4; eUnknown is -1.
	/// </summary>
	eCount
}
