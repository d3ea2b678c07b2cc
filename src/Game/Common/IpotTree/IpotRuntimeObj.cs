using System.Collections.Generic;

namespace Game.Common.IpotTree
{
	public class IpotRuntimeObj : IpotLeaf
	{
		public RtoType Genre;

		public int Id;

		public IpotBranch ParentBranch;

		public IpotLeaf ParentLeaf;

		public IpotLeaf AheadBrother;

		public GameLogicPoint RegionXY;

		public GameLogicPoint OffsetXY;

		/// <summary>
		/// Unlinks a runtime object from its chain and removes its first match from the render list
		/// chosen by Genre. The links are cleared at the end, so a second call returns early.
		/// </summary>
		public void Pluck()
		{
			if (Type != IpotLeafType.RuntimeObject)
			{
				return;
			}
			if (AheadBrother != null)
			{
				AheadBrother.Next = Next;
			}
			else if (ParentBranch == null)
			{
				return;
			}
			List<ObjElem> list = (Genre == RtoType.Role ? ManagedSingleton<GameManager.MapManager>.Instance.RenderObjects : ((Genre != RtoType.HeadTitle) ? null : ManagedSingleton<GameManager.MapManager>.Instance.RenderObjectHeads));
			if (list != null)
			{
				int i = 0;
				for (int count = list.Count; i < count; i++)
				{
					if (list[i] == (ObjElem)this)
					{
						list.RemoveAt(i);
						break;
					}
				}
			}
			// When this object is the chain head, the branch head moves on to the next leaf.
			if (ParentBranch.FirstObject == (IpotLeaf)this)
			{
				ParentBranch.FirstObject = Next as IpotBuildinObj;
			}
			Next = null;
			ParentBranch = null;
			ParentLeaf = null;
			AheadBrother = null;
		}
	}
}
