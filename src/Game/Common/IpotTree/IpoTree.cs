using System.IO;

namespace Game.Common.IpotTree
{
	public class IpoTree
	{
		public IpotBranch PermanentBranch;

		public IpotBranch MainBranch;

		public IpotLeaf PermanentLeaf;

		public IpoTree()
		{
			Grow();
		}

		/// <summary>
		/// Allocates the main and permanent branches, each with eight sub-branches.
		/// </summary>
		private void Grow()
		{
			MainBranch = Sprout(new GameLogicPoint(0, 0), new GameLogicPoint(GameDefine.MAPHEIGHT, GameDefine.MAPHEIGHT), 1);
			PermanentBranch = Sprout(new GameLogicPoint(0, 0), new GameLogicPoint(0, GameDefine.MAPHEIGHT), 0);
		}

		/// <summary>
		/// A branch over head..end. With depth left, sub-branches 0..3 split it in quarters (and 4..7,
		/// which take the layered branch objects, alike); at depth 0 they are empty (head past end),
		/// so nothing descends into them.
		/// </summary>
		private static IpotBranch Sprout(GameLogicPoint head, GameLogicPoint end, int depth)
		{
			IpotBranch branch = new IpotBranch();
			branch.SubBranch = new IpotBranch[8];
			int midX = (head.x + end.x) / 2;
			int midY = (head.y + end.y) / 2;
			for (int i = 0; i < 8; i++)
			{
				if (depth > 0)
				{
					int q = i % 4;
					GameLogicPoint subHead = new GameLogicPoint(q % 2 == 0 ? head.x : midX + 1, q < 2 ? head.y : midY + 1);
					GameLogicPoint subEnd = new GameLogicPoint(q % 2 == 0 ? midX : end.x, q < 2 ? midY : end.y);
					branch.SubBranch[i] = Sprout(subHead, subEnd, depth - 1);
				}
				else
				{
					branch.SubBranch[i] = new IpotBranch();
					branch.SubBranch[i].SubBranch = new IpotBranch[8];
					branch.SubBranch[i].HeadPoint = new GameLogicPoint(1, 1);
				}
			}
			branch.SetLine(head, end);
			return branch;
		}

		/// <summary>
		/// The branch spans the full map height between leftX and rightX. y is not used, and the
		/// result is always true.
		/// </summary>
		public bool SetPermanentBranchPos(int leftX, int rightX, int y)
		{
			GameLogicPoint headPoint = new GameLogicPoint(leftX, 0);
			GameLogicPoint endPoint = new GameLogicPoint(rightX, GameDefine.MAPHEIGHT);
			PermanentBranch.FirstObject = PermanentLeaf;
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
			leaf.Pluck();
		}

		/// <summary>
		/// Cuts every leaf and sub-branch off; the tree takes no objects until Clear grows it again.
		/// </summary>
		public void Fell()
		{
			MainBranch.Clear();
			PermanentBranch.Clear();
		}

		/// <summary>
		/// Empties the tree and grows fresh branches for the next objects.
		/// </summary>
		public void Clear()
		{
			Fell();
			Grow();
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
