namespace Game.Common;

public enum RtoType
{
	eUnknown = -1,
	eNpc,
	eMissle,
	eFightFlag,
	/// <summary>
	/// eCount equals the number of real kinds, 3; eUnknown is -1.
	/// </summary>
	eCount
}
