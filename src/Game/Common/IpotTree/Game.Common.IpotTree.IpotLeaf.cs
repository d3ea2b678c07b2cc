using UnityEngine;
namespace Game.Common.IpotTree;

public class IpotLeaf
{
	public IpotLeafType LeafType;
	/// <summary>
	/// Reference links all start null, so a new leaf has no brother or children.
	/// </summary>
	public IpotLeaf Brother;
	public IpotLeaf LChild;
	public IpotLeaf RChild;
	public GameLogicPoint Position;
	public GameObject GO;
}
