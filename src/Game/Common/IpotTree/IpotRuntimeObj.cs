using System.Collections.Generic;

namespace Game.Common.IpotTree
{
	public class IpotRuntimeObj : IpotLeaf
	{
		public RtoType Genre;

		public int Id;

		public GameLogicPoint RegionXY;

		public GameLogicPoint OffsetXY;

		/// <summary>
		/// The scenery piece painted for this object, shifted by OffsetXY.
		/// </summary>
		public IpotBuildinObj BuildinObj;

		public IpotRuntimeObj()
		{
			Type = IpotLeafType.RuntimeObject;
		}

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
			if (AheadBro != null)
			{
				AheadBro.Next = Next;
			}
			else if (ParentBranch == null)
			{
				return;
			}
			// The next leaf's back link skips this one too, so a later pluck of it unlinks it.
			if (Next != null)
			{
				Next.AheadBro = AheadBro;
			}
			List<ObjElem> list = (Genre == RtoType.eNpc ? ManagedSingleton<GameManager.MapManager>.Instance.RenderObjects : ((Genre != RtoType.eHeadTitle) ? null : ManagedSingleton<GameManager.MapManager>.Instance.RenderObjectHeads));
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
			if (ParentBranch.FirstObject == this)
			{
				ParentBranch.FirstObject = Next;
			}
			Next = null;
			ParentBranch = null;
			ParentLeaf = null;
			AheadBro = null;
		}
	}
}
