using System.IO;

namespace Game.Common.IpotTree
{
	public class IpoTree
	{
		public IpotBranch PermanentBranch;

		public IpotBranch MainBranch;

		public IpotLeaf PermanentLeaf;

		/// <summary>
		/// The branch spans the full map height between leftX and rightX. y is not used, and the
		/// result is always true.
		/// </summary>
		public bool SetPermanentBranchPos(int leftX, int rightX, int y)
		{
			GameLogicPoint headPoint = new GameLogicPoint(leftX, 0);
			GameLogicPoint endPoint = new GameLogicPoint(rightX, GameDefine.MAPHEIGHT);
			PermanentBranch.FirstObject = PermanentLeaf as IpotBuildinObj;
			PermanentBranch.SetLine(headPoint, endPoint);
			return true;
		}

		public void AddLeafLine(IpotBuildinObj leaf)
		{
			MainBranch.AddAObject(leaf);
		}

		public void AddLeafPoint(IpotLeaf leaf)
		{
			MainBranch.AddLeafPoint(leaf);
		}

		/// <summary>
		/// Layer - 3 picks the sub-branch, so only layers 3..10 fit in the eight slots; any other
		/// layer throws. The object is then also added through AddAObject.
		/// </summary>
		public void AddBranch(IpotBuildinObj pBranchObj)
		{
			MainBranch.AddSubBranch(pBranchObj.Layer - 3, pBranchObj);
			MainBranch.AddAObject(pBranchObj);
		}

		public void Paint(GameRect rect)
		{
			MainBranch.PaintObjectLayer(rect);
		}

		public void PrintTree(StreamWriter sw)
		{
			MainBranch.PrintObjectLayer(sw);
		}

		public void PluckRto(IpotRuntimeObj leaf)
		{
		}

		public void Fell()
		{
		}

		public void Clear()
		{
		}

		/// <summary>
		/// Removes every runtime object under the permanent branch but keeps the permanent leaf.
		/// </summary>
		public void RemoveRtoGroupWithPermanentLeaf()
		{
			if (PermanentLeaf != null)
			{
				PermanentBranch.RemoveAllRtoLeafs(PermanentLeaf);
			}
		}

		/// <summary>
		/// Plucks runtime objects in the permanent branch chain starting at PermanentLeaf,
		/// including PermanentLeaf itself.
		/// </summary>
		public void StrewRtoLeafs()
		{
			PermanentBranch.IpotLeafClear(PermanentLeaf);
		}
	}
}
