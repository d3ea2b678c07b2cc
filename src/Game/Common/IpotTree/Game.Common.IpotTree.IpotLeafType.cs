namespace Game.Common.IpotTree;

public enum IpotLeafType
{
	/// <summary>
	/// Value 0, so a new IpotLeaf's Type defaults to PointLeaf.
	/// </summary>
	PointLeaf,
	RuntimeObject,
	BranchLeaf
}
