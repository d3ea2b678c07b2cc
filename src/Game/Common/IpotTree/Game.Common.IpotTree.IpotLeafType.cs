namespace Game.Common.IpotTree;

public enum IpotLeafType
{
	/// <summary>
	/// Value 0, so a new IpotLeaf's LeafType defaults to BuildinObj.
	/// </summary>
	IpotLeafType_BuildinObj,
	IpotLeafType_RuntimeObj
}
