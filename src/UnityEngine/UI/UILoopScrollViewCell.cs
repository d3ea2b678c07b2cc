/*
 * Holds one loop-list cell's state: which data index it shows, whether it is in use, its height
 * and its top and bottom edges. It also keeps its RectTransform, cached in Awake.
 */
using UnityEngine;
using XLua;

namespace UnityEngine.UI
{
	[LuaCallCSharp]
	public class UILoopScrollViewCell : MonoBehaviour
	{
		public RectTransform CellRectTransform{get { return cellRectTransform; }}
		private RectTransform cellRectTransform;

		private void Awake()
		{
			cellRectTransform = GetComponent<RectTransform>();
		}
		//当前Cell显示的数据索引
		private int dataIndex;
		public int DataIndex { get { return dataIndex; } set { dataIndex = value; } }
        //当前Cell是否处于激活或使用状态
        private bool isActive;
		public bool IsActive { get { return isActive; } set { isActive = value; } }

        //当前Cell的高度
        public float Height { get; set; }

		//当前Cell的上边界y坐标
		public Vector2 Top { get; set; }

		//当前Cell的下边界y坐标
		public Vector2 Bottom { get; set; }
	}
}
