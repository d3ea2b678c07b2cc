/*
 * Builds and walks a region tree of branches, each covering a rectangle from HeadPoint to EndPoint
 * and holding eight sub-branch slots, of which the first four are matched against an object's
 * RegionXY. AddAObject and AddBranch push an object down to the deepest matching quarter and chain
 * it as a leaf from FirstObject through Next. A leaf has only one Next, so one chain can run on
 * into a deeper branch's chain, and the walks keep only leaves whose ParentBranch is the walking
 * branch. Painting culls branches against a view rectangle, then shifts the rectangle into each
 * object's own coordinates before drawing.
 */
using System;
using System.IO;
using UnityEngine;

namespace Game.Common.IpotTree
{
	public class IpotBranch
	{
		/// <summary>
		/// Only entries at multiples of four are read: SetLine takes entries 0, 4, 8 and 12 for
		/// sub-branches 0..3, and entries 16, 20, 24 and 28 for sub-branches 4..7.
		/// </summary>
		public static uint[] BranchFlag = new uint[32]
		{
			0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 4294967295u, 4294967295u,
			4294967295u, 4294967295u, 4294967295u, 4294967295u, 4294967295u, 4294967295u, 0u, 0u, 0u, 0u,
			0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u,
			0u, 0u
		};

		/// <summary>
		/// One bit per layer, tested by IsBranch. It also seeds visibility in the paint walks, but
		/// only when it is positive after a cast to int, so a flag with the top bit set casts to a
		/// negative value and seeds nothing.
		/// </summary>
		public uint Flag;

		public IpotBranch Parent;

		public IpotBranch[] SubBranch;

		public IpotLeaf[] Leafs;

		public GameLogicPoint HeadPoint;

		public GameLogicPoint EndPoint;

		public IpotLeaf FirstObject;

		/// <summary>
		/// Records every object AddAObject passed through this branch, not only those chained here;
		/// ObjectNum of the ObjectSpaceNum slots are in use.
		/// </summary>
		public IpotBuildinObj[] ObjectList;

		public int ObjectNum;

		public int ObjectSpaceNum;

		public void SetLine(GameLogicPoint point1, GameLogicPoint point2)
		{
			// The smaller coordinates go to HeadPoint and the larger to EndPoint, so (10,40) and
			// (30,5) give head (10,5) and end (30,40). All eight SubBranch entries must exist, as
			// they do after Sprout; Clear nulls them.
			HeadPoint.x = ((!(point1.x < point2.x)) ? point2.x : point1.x);
			HeadPoint.y = ((!(point1.y < point2.y)) ? point2.y : point1.y);
			EndPoint.x = ((!(point1.x >= point2.x)) ? point2.x : point1.x);
			EndPoint.y = ((!(point1.y >= point2.y)) ? point2.y : point1.y);
			for (int i = 0; i < 4; i++)
			{
				// A sub-branch's flag is this branch's own flag OR-ed with a table entry, so bits
				// only accumulate going down.
				SubBranch[i].Flag = Flag | BranchFlag[i * 4];
			}
			for (int j = 0; j < 4; j++)
			{
				SubBranch[j + 4].Flag = Flag | BranchFlag[j * 4 + 16];
			}
		}

		public void AddLeafLine(IpotBuildinObj toAddBuildinObj)
		{
			// Of the layers AddAObject sends here (4 to 6), layer 4 is left out along with layer
			// 3, so only layers 5 and 6 are chained.
			if (toAddBuildinObj.Layer != 3 && toAddBuildinObj.Layer != 4)
			{
				IpotLeaf firstLeaf = FirstObject;
				AddLineLeafToList(ref firstLeaf, toAddBuildinObj);
				FirstObject = firstLeaf;
			}
		}

		public void AddLineLeafToList(ref IpotLeaf firstLeaf, IpotBuildinObj toAddBuildinObj)
		{
			// Pushes the leaf onto the front of the chain, but unlike AddPointLeafToList it leaves
			// the old head's AheadBro unchanged.
			toAddBuildinObj.Next = firstLeaf;
			firstLeaf = toAddBuildinObj;
			toAddBuildinObj.ParentBranch = this;
		}

		public void AddLeafPoint(IpotLeaf toAddLeafObj)
		{
			IpotLeaf firstLeaf = FirstObject;
			AddPointLeafToList(ref firstLeaf, toAddLeafObj, toAddLeafObj.ParentLeaf);
			FirstObject = firstLeaf;
		}

		public void AddPointLeafToList(ref IpotLeaf firstLeaf, IpotLeaf toAddLeafObj, IpotLeaf parentLeaf)
		{
			toAddLeafObj.Next = firstLeaf;
			if (firstLeaf != null)
			{
				firstLeaf.AheadBro = toAddLeafObj;
			}
			firstLeaf = toAddLeafObj;
			toAddLeafObj.ParentBranch = this;
			toAddLeafObj.ParentLeaf = parentLeaf;
		}

		public void AddBranch(IpotBuildinObj branchObj)
		{
			// Chains the object on every branch along its path, not only the deepest. Each push
			// overwrites its Next and ParentBranch, so the object ends up owned by the deepest
			// branch it reaches.
			AddLeafPoint(branchObj);
			for (int i = 0; i < 4; i++)
			{
				if (branchObj.RegionXY.x >= SubBranch[i].HeadPoint.x && branchObj.RegionXY.x <= SubBranch[i].EndPoint.x && branchObj.RegionXY.y >= SubBranch[i].HeadPoint.y && branchObj.RegionXY.y <= SubBranch[i].EndPoint.y)
				{
					SubBranch[i].AddBranch(branchObj);
					break;
				}
			}
		}

		public void AddSubBranch(int subIndex, IpotBuildinObj branchObj)
		{
			// subIndex must be 0..7, or the array access throws. The chosen sub-branch is entered
			// with no rectangle test.
			SubBranch[subIndex].AddBranch(branchObj);
		}

		public void Clear()
		{
			if (ObjectList != null)
			{
				Array.Clear(ObjectList, 0, ObjectList.Length);
			}
			ObjectNum = 0;
			FirstObject = null;
			// Drops every sub-branch reference, so AddAObject, AddBranch and SetLine need new
			// sub-branches before they can run here. Leaves already chained keep their own links.
			Array.Clear(SubBranch, 0, SubBranch.Length);
		}

		/// <summary>
		/// Capacity starts at 64 and grows by 64: the 65th object grows it to 128.
		/// </summary>
		public void AddAObject(IpotBuildinObj branchObj)
		{
			if (ObjectList == null)
			{
				ObjectList = new IpotBuildinObj[64];
				ObjectSpaceNum = 64;
			}
			else if (ObjectNum >= ObjectSpaceNum)
			{
				IpotBuildinObj[] grown = new IpotBuildinObj[ObjectSpaceNum + 64];
				ObjectList.CopyTo(grown, 0);
				ObjectList = grown;
				ObjectSpaceNum += 64;
			}
			// The object is recorded at every level the recursion passes, so a root ObjectList
			// lists every object added through it.
			ObjectList[ObjectNum] = branchObj;
			ObjectNum++;
			// Only sub-branches 0..3 are tried here, though painting walks all eight. A leaf has one
			// Next, so it hangs only in the chain of the deepest branch that holds it.
			for (int i = 0; i < 4; i++)
			{
				// With quarters laid out as Sprout lays them, a branch over (0,0)-(100,100) splits
				// at 50: an object at (60,20) matches quarter 1, which spans (51,0)-(100,50), and
				// the search recurses there.
				if (branchObj.RegionXY.x >= SubBranch[i].HeadPoint.x && branchObj.RegionXY.x <= SubBranch[i].EndPoint.x && branchObj.RegionXY.y >= SubBranch[i].HeadPoint.y && branchObj.RegionXY.y <= SubBranch[i].EndPoint.y)
				{
					SubBranch[i].AddAObject(branchObj);
					return;
				}
			}
			// Reached only when no quarter holds the object. Layers 1 to 3 are chained with back
			// links, layers 4 to 6 go through AddLeafLine, and any other layer is recorded but
			// chained nowhere.
			if (branchObj.Layer == 3 || branchObj.Layer == 1 || branchObj.Layer == 2)
			{
				AddLeafPoint(branchObj);
			}
			else if (branchObj.Layer == 4 || branchObj.Layer == 5 || branchObj.Layer == 6)
			{
				AddLeafLine(branchObj);
			}
		}

		public void IpotLeafPrintObjectLayer(IpotLeaf leaf, StreamWriter sw)
		{
			if (leaf.Type == IpotLeafType.PointLeaf)
			{
				sw.Write(((IpotBuildinObj)leaf).ImageId + "\r");
			}
			IpotLeaf next = leaf.Next;
			while (next != null)
			{
				// Skips runtime objects whose Genre is the enum's default value; every other leaf
				// is printed, whichever branch owns it.
				if (!(next is IpotRuntimeObj runtimeObj) || runtimeObj.Genre != default(RtoType))
				{
					IpotLeafPrintObjectLayer(next, sw);
					break;
				}
				next = next.Next;
			}
		}

		public void PrintObjectLayer(StreamWriter sw)
		{
			if (FirstObject != null)
			{
				if (FirstObject.Type == IpotLeafType.PointLeaf)
				{
					sw.Write(((IpotBuildinObj)FirstObject).ImageId + "\r");
				}
				IpotLeafPrintObjectLayer(FirstObject, sw);
			}
		}

		public void PaintObjectLayer(GameRect rect)
		{
			bool visible = (int)Flag > 0;
			// The branch is culled unless its flag seeds visibility or it touches the view. It
			// touches the view if a corner lies in the rectangle widened by 2 on each side, or if
			// it overlaps the rectangle itself. With left 10, a head at x 8 still passes.
			if (HeadPoint.x >= rect.left - 2 && HeadPoint.x <= rect.right + 2 && HeadPoint.y >= rect.top - 2 && HeadPoint.y <= rect.bottom + 2)
			{
				visible = true;
			}
			else if (EndPoint.x >= rect.left - 2 && EndPoint.x <= rect.right + 2 && EndPoint.y >= rect.top - 2 && EndPoint.y <= rect.bottom + 2)
			{
				visible = true;
			}
			else if (rect.left <= EndPoint.x && rect.right >= HeadPoint.x && rect.top <= EndPoint.y && rect.bottom >= HeadPoint.y)
			{
				visible = true;
			}
			if (!visible)
			{
				return;
			}
			if (FirstObject != null)
			{
				IpotLeafPaintObjectLayer(FirstObject, rect);
			}
			for (int i = 0; i < 8; i++)
			{
				if (SubBranch[i] != null)
				{
					SubBranch[i].PaintObjectLayer(rect);
				}
			}
		}

		public void PaintNoneObjectLayer(GameRect rect, int layer)
		{
			bool visible = (int)Flag > 0;
			if (HeadPoint.x >= rect.left - 2 && HeadPoint.x <= rect.right + 2 && HeadPoint.y >= rect.top - 2 && HeadPoint.y <= rect.bottom + 2)
			{
				visible = true;
			}
			else if (EndPoint.x >= rect.left - 2 && EndPoint.x <= rect.right + 2 && EndPoint.y >= rect.top - 2 && EndPoint.y <= rect.bottom + 2)
			{
				visible = true;
			}
			else if (rect.left <= EndPoint.x && rect.right >= HeadPoint.x && rect.top <= EndPoint.y && rect.bottom >= HeadPoint.y)
			{
				visible = true;
			}
			if (!visible)
			{
				return;
			}
			if (FirstObject != null)
			{
				IpotLeafPaintNoneObjectLayer(FirstObject, rect, layer);
			}
			for (int i = 0; i < 8; i++)
			{
				// Unlike PaintObjectLayer, enters only sub-branches whose flag has this layer's
				// bit set.
				if (SubBranch[i] != null && SubBranch[i].IsBranch(layer))
				{
					SubBranch[i].PaintNoneObjectLayer(rect, layer);
				}
			}
		}

		public void RemoveAllRtoLeafs(IpotLeaf permanentRto)
		{
			if (FirstObject != null)
			{
				IpotLeafRemoveAllRtoLeafs(FirstObject, permanentRto);
			}
			for (int i = 0; i < 8; i++)
			{
				if (SubBranch[i] != null)
				{
					SubBranch[i].RemoveAllRtoLeafs(permanentRto);
				}
			}
		}

		/// <summary>
		/// Point leaves are not drawn here. A runtime object is drawn through its BuildinObj with
		/// the rectangle shifted by its OffsetXY. An object added below this branch also heads the
		/// chains on the way down, so only the leaves this branch owns are drawn here.
		/// </summary>
		public void IpotLeafPaintObjectLayer(IpotLeaf leaf, GameRect rect)
		{
			if (leaf.ParentBranch == this && leaf.Type == IpotLeafType.RuntimeObject)
			{
				IpotRuntimeObj ipotRuntimeObj = (IpotRuntimeObj)leaf;
				PaintABranchObject(ipotRuntimeObj.BuildinObj, new GameRect(rect.left - ipotRuntimeObj.OffsetXY.x, rect.top - ipotRuntimeObj.OffsetXY.y, rect.right - ipotRuntimeObj.OffsetXY.x, rect.bottom - ipotRuntimeObj.OffsetXY.y));
			}
			else if (leaf.ParentBranch == this && leaf.Type == IpotLeafType.BranchLeaf)
			{
				PaintABranchObject((IpotBuildinObj)leaf, rect);
			}
			IpotLeaf next = leaf.Next;
			while (next != null)
			{
				if (next.ParentBranch == this)
				{
					IpotLeafPaintObjectLayer(next, rect);
					break;
				}
				next = next.Next;
			}
		}

		public void IpotLeafPaintNoneObjectLayer(IpotLeaf leaf, GameRect rect, int layer)
		{
			// Unlike the object-layer walk, paints the leaf passed in whatever branch owns it.
			// Runtime objects are painted only when their Layer equals layer, branch leaves
			// always, and other leaf types never.
			if (leaf.Type == IpotLeafType.RuntimeObject)
			{
				IpotRuntimeObj ipotRuntimeObj = (IpotRuntimeObj)leaf;
				if (ipotRuntimeObj.Layer == layer)
				{
					PaintABranchObject(ipotRuntimeObj.BuildinObj, new GameRect(rect.left - ipotRuntimeObj.OffsetXY.x, rect.top - ipotRuntimeObj.OffsetXY.y, rect.right - ipotRuntimeObj.OffsetXY.x, rect.bottom - ipotRuntimeObj.OffsetXY.y));
				}
			}
			else if (leaf.Type == IpotLeafType.BranchLeaf)
			{
				PaintABranchObject((IpotBuildinObj)leaf, rect);
			}
			IpotLeaf next = leaf.Next;
			while (next != null)
			{
				if (next.ParentBranch == this)
				{
					IpotLeafPaintNoneObjectLayer(next, rect, layer);
					break;
				}
				next = next.Next;
			}
		}

		public void IpotLeafRemoveAllRtoLeafs(IpotLeaf leaf, IpotLeaf permanentRto)
		{
			// Read before Pluck, which unlinks the leaf.
			IpotLeaf next = leaf.Next;
			if (leaf.Type == IpotLeafType.RuntimeObject)
			{
				IpotRuntimeObj ipotRuntimeObj = (IpotRuntimeObj)leaf;
				// permanentRto is compared by reference and stays in the chain.
				if (ipotRuntimeObj != permanentRto)
				{
					ipotRuntimeObj.Pluck();
				}
			}
			while (next != null)
			{
				if (next.ParentBranch == this)
				{
					IpotLeafRemoveAllRtoLeafs(next, permanentRto);
					break;
				}
				next = next.Next;
			}
		}

		public void IpotLeafClear(IpotLeaf leaf)
		{
			IpotLeaf next = leaf.Next;
			if (leaf.Type == IpotLeafType.RuntimeObject)
			{
				((IpotRuntimeObj)leaf).Pluck();
			}
			while (next != null)
			{
				if (next.ParentBranch == this)
				{
					IpotLeafClear(next);
					break;
				}
				next = next.Next;
			}
		}

		public void PaintABranchObject(IpotBuildinObj obj, GameRect rect)
		{
			GameRect localRect = rect;
			// Moves the view into the object's coordinates. Left and top stop at 0, while right
			// and bottom may go below it: left 30 and right 80 with OffsetPos.x 50 become 0 and
			// 30, and left 70 becomes 20.
			if (localRect.left > obj.OffsetPos.x)
			{
				localRect.left -= obj.OffsetPos.x;
			}
			else
			{
				localRect.left = 0;
			}
			if (localRect.top > obj.OffsetPos.y)
			{
				localRect.top -= obj.OffsetPos.y;
			}
			else
			{
				localRect.top = 0;
			}
			localRect.right -= obj.OffsetPos.x;
			localRect.bottom -= obj.OffsetPos.y;
			obj.PaintABuildinObject(localRect);
		}

		public bool IsBranch(int idx)
		{
			// C# uses only the low five bits of an int shift count, so idx 32 tests bit 0.
			// IsBranch(5) on a flag of 32 is true.
			return ((1 << idx) & Flag) != 0;
		}
	}
}
