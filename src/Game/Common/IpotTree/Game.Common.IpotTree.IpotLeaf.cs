/*
 * Tree node linked through Next, LChild, RChild and AheadBro, with parent branch and leaf
 * references, a position, a GameObject and a Layer.
 */
using UnityEngine;
namespace Game.Common.IpotTree;

public class IpotLeaf
{
	public IpotLeafType Type;
	public IpotLeaf Next;
	public IpotLeaf LChild;
	public IpotLeaf RChild;
	public GameLogicPoint Position;
	public GameObject GO;
	public IpotLeaf AheadBro;
	public IpotBranch ParentBranch;
	public IpotLeaf ParentLeaf;
	public int Layer;
}
