/*
 * Holds one grid cell's scenery objects, sorted by kind into four source lists, plus three leaf
 * lists built from the point, line and tree lists; Clear empties only the source lists.
 */
using System.Collections.Generic;
using Game.Common.IpotTree;
using UnityEngine;

namespace Game.Common
{
	public class BuildinObjLayerData
	{
		public List<BuildinObj> BuildinObjPointList;

		public List<BuildinObj> BuildinObjLineList;

		public List<BuildinObj> BuildinObjTreeList;

		public List<BuildinObj> BuildinObjAboveList;

		public List<IpotBuildinObj> PointLeafList;

		public List<IpotBuildinObj> LineLeafList;

		public List<IpotBuildinObj> TreeLeafList;

		public void Clear()
		{
			BuildinObjPointList.Clear();
			BuildinObjLineList.Clear();
			BuildinObjTreeList.Clear();
			BuildinObjAboveList.Clear();
		}
	}
}
