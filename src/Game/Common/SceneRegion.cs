/*
 * Keeps one map region's scenery as a 9 by 8 grid of layer cells. Init builds the cells with empty
 * source lists. PreprocessArea queues those lists for preloading and turns them into leaf lists,
 * GetBuildinObj hands a cell's leaf lists out, and UnInit empties the source lists and drops the
 * grid.
 */
using System.Collections.Generic;
using Game.Common.IpotTree;
using UnityEngine;

namespace Game.Common
{
	public class SceneRegion
	{
		public GameLogicPoint RegionXY;

		public BuildinObjLayerData[,] BuildinObjLayer;

		/// <summary>
		/// Drops the grid without emptying any of its lists, so other holders of those lists keep
		/// their contents.
		/// </summary>
		private void Clear()
		{
			BuildinObjLayer = null;
		}

		public void Init(int regionX, int regionY)
		{
			RegionXY = new GameLogicPoint();
			RegionXY.x = regionX;
			RegionXY.y = regionY;
			// Leaf lists stay null here; they exist only once PreprocessArea has run.
			BuildinObjLayer = new BuildinObjLayerData[9, 8];
			for (int i = 0; i < 9; i++)
			{
				for (int j = 0; j < 8; j++)
				{
					BuildinObjLayer[i, j] = new BuildinObjLayerData();
					BuildinObjLayer[i, j].BuildinObjPointList = new List<BuildinObj>();
					BuildinObjLayer[i, j].BuildinObjLineList = new List<BuildinObj>();
					BuildinObjLayer[i, j].BuildinObjTreeList = new List<BuildinObj>();
					BuildinObjLayer[i, j].BuildinObjAboveList = new List<BuildinObj>();
				}
			}
		}

		public void UnInit()
		{
			for (int i = 0; i < 9; i++)
			{
				for (int j = 0; j < 8; j++)
				{
					if (BuildinObjLayer[i, j].BuildinObjPointList != null)
					{
						BuildinObjLayer[i, j].BuildinObjPointList.Clear();
					}
					if (BuildinObjLayer[i, j].BuildinObjLineList != null)
					{
						BuildinObjLayer[i, j].BuildinObjLineList.Clear();
					}
					if (BuildinObjLayer[i, j].BuildinObjTreeList != null)
					{
						BuildinObjLayer[i, j].BuildinObjTreeList.Clear();
					}
					if (BuildinObjLayer[i, j].BuildinObjAboveList != null)
					{
						BuildinObjLayer[i, j].BuildinObjAboveList.Clear();
					}
				}
			}
			// From here on the grid is null, so any call that indexes it throws until Init builds
			// it again.
			BuildinObjLayer = null;
		}

		public void GetRegionIndex(ref int regionX, ref int regionY)
		{
			// Returns the coordinates given to Init.
			regionX = RegionXY.x;
			regionY = RegionXY.y;
		}

		private void preloadLeafs()
		{
			for (int i = 0; i < 9; i++)
			{
				for (int j = 0; j < 8; j++)
				{
					ManagedSingleton<LoadResourceHelper>.Instance.AddMapStaticElemLoadList(BuildinObjLayer[i, j].BuildinObjPointList);
					ManagedSingleton<LoadResourceHelper>.Instance.AddMapStaticElemLoadList(BuildinObjLayer[i, j].BuildinObjLineList);
					ManagedSingleton<LoadResourceHelper>.Instance.AddMapStaticElemLoadList(BuildinObjLayer[i, j].BuildinObjTreeList);
					ManagedSingleton<LoadResourceHelper>.Instance.AddMapStaticElemLoadList(BuildinObjLayer[i, j].BuildinObjAboveList);
				}
			}
		}

		/// <summary>
		/// Each call queues the source lists for preloading, rebuilds the leaf lists from them and
		/// then empties them. A second call therefore leaves every leaf list empty. Above objects
		/// are not turned into leaves.
		/// </summary>
		public void PreprocessArea()
		{
			// Preloading is queued before the loop below empties the source lists.
			preloadLeafs();
			for (int i = 0; i < 9; i++)
			{
				for (int j = 0; j < 8; j++)
				{
					if (BuildinObjLayer[i, j].BuildinObjLineList != null)
					{
						// A new list is made on each call, so lists handed out earlier by
						// GetBuildinObj keep their old leaves.
						BuildinObjLayer[i, j].LineLeafList = new List<IpotBuildinObj>();
						foreach (BuildinObj item in BuildinObjLayer[i, j].BuildinObjLineList)
						{
							BuildinObjLayer[i, j].LineLeafList.Add(item.ConvertToIpotObj());
						}
					}
					if (BuildinObjLayer[i, j].BuildinObjPointList != null)
					{
						BuildinObjLayer[i, j].PointLeafList = new List<IpotBuildinObj>();
						foreach (BuildinObj item in BuildinObjLayer[i, j].BuildinObjPointList)
						{
							BuildinObjLayer[i, j].PointLeafList.Add(item.ConvertToIpotObj());
						}
					}
					if (BuildinObjLayer[i, j].BuildinObjTreeList != null)
					{
						BuildinObjLayer[i, j].TreeLeafList = new List<IpotBuildinObj>();
						foreach (BuildinObj item in BuildinObjLayer[i, j].BuildinObjTreeList)
						{
							BuildinObjLayer[i, j].TreeLeafList.Add(item.ConvertToIpotObj());
						}
					}
					BuildinObjLayer[i, j].Clear();
				}
			}
		}

		public void GetBuildinObj(int offsetX, int offsetY, ref List<IpotBuildinObj> pointLeafList, ref List<IpotBuildinObj> lineLeafList, ref List<IpotBuildinObj> treeLeafList)
		{
			// The grid is indexed row first, so offsetY runs 0..8 and offsetX 0..7: (3, 7) reads
			// cell [7, 3], and an offsetX of 8 throws. The caller gets the cell's own lists, which
			// are null if PreprocessArea has not run.
			pointLeafList = BuildinObjLayer[offsetY, offsetX].PointLeafList;
			lineLeafList = BuildinObjLayer[offsetY, offsetX].LineLeafList;
			treeLeafList = BuildinObjLayer[offsetY, offsetX].TreeLeafList;
		}
	}
}
