using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	/// <summary>
	/// Unity adds a RectTransform and a ScrollRect when this component is added, so both are always
	/// present on the object.
	/// </summary>
	[RequireComponent(typeof(RectTransform))]
	//动态加载Cell条目布局父对象
	[RequireComponent(typeof(ScrollRect))]
	[LuaCallCSharp]
	public class UILoopScrollViewController : MonoBehaviour
	{
		//上次滑动条的位置
		private float prevScrollPosY;
        //当前ScollRect显示区域
		private Rect visibleRect;
		//滚动容器可视边距
		[SerializeField]
        private RectOffset visibleRectPadding;
        //间隔高度
        public float spacingHeight;
		//容器间的填充
		[SerializeField]
		private RectOffset padding;
		//容器Cell-Prefab对象
		private GameObject cellBase;
		//容器Cell-Prefab对象资源路径
		private string cellBasePath;
        //容器索引区间
        private LinkedList<UILoopScrollViewCell> cellsLinkList;
		//显示数量
		private int totalCount;
		//是否创建多余的一个Cell
		private bool createdExtraCell;

		private ScrollRect cachedScrollRect;
        private RectTransform cachedRectTransform;

        /// <summary>
        /// Read-only; callers get the cached component and cannot replace it.
        /// </summary>
        public RectTransform CachedRectTransform{get { return cachedRectTransform; }}

		public ScrollRect CachedScrollRect{get { return cachedScrollRect; }}

        private void Awake()
		{
            
        }

		//重置布局
		public void ResetScrollContentPosition()
		{
			
		}

		//更新可视区域
		private void UpdateVisibleRect()
		{
			
		}

		//初始化容器
		public void InitLoopScrollView(string szCellBase)
		{
			
		}
        //绑定ScrollRect组件中的onValueChanged事件
        public void OnScrollPosChanged(Vector2 scrollPos)
		{

		}
        /// <summary>
        /// Two-int UnityEvent raised for cell updates; listeners must accept two int arguments.
        /// </summary>
        public UnityEvent<int, int> onCellUpdate;

        //当数据更新时调用回调
        public void OnScrollToIndex(float nPos)
        {
	        
        }
		//检测是否已经存在Cell
		private bool CheckExist(int index)
		{
			return false;
		}
        //根据数据索引创建对应的Cell列表
		private UILoopScrollViewCell CreateCellForIndex(int index)
		{
			// As written this returns null, so callers must not assume a cell comes back.
			return null;
		}
        //更新指定Cell的索引数据到列表
        private void UpdateCellForIndex(UILoopScrollViewCell cell, int index)
		{
			
		}
		//重用Cell
		public void ReuseCells(int scrollDirection)
		{
			
		}
		//更新容器大小
		private void UpdateContentSize()
		{
			
		}
		//根据数据索引获取Cell条目的高度
		private float CellHeightAtIndex(int index)
		{
			// Returns 0 as written, so every height summed from it adds nothing.
			return 0f;
		}
        //通过更新Cell索引来刷新循环列表--slua通过这个函数来刷新数据
        public void UpdateContents(int listSize)
		{
			
		}
		//填充容器
		private void FillCells()
		{

		}
        //获取总的Cell条目数
		public int GetCellsCount()
		{
			// Returns 0 as written regardless of how many cells exist.
			return 0;
		}

        //获取最大数据索引
        public int GetMaxIndex()
		{
			return 0;
		}
        //获取最小数据索引
        public int GetMinIndex()
		{
			return 0;
		}
        //清除全部Cell
        public void ClearCells()
		{
			
		}
		/// <summary>
		/// GoTop and GoButtom are public so Lua and UI events can call them by name.
		/// </summary>
		public void GoTop()
		{
			
		}
		public void GoButtom()
		{
			
		}
		//根据数据索引获取Cell条目的父路径
		private string CellBaseParentPath()
		{
			return null;
		}
		private string GetCellBaseName()
		{
			return null;
		}
	}
}
