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
			cachedRectTransform = GetComponent<RectTransform>();
			cachedScrollRect = GetComponent<ScrollRect>();
			cellsLinkList = new LinkedList<UILoopScrollViewCell>();
			// The serialized fields the engine fills from the scene even when left empty there.
			if (visibleRectPadding == null)
				visibleRectPadding = new RectOffset();
			if (padding == null)
				padding = new RectOffset();
			if (onCellUpdate == null)
				onCellUpdate = new UnityEvent<int, int>();
			cachedScrollRect.onValueChanged.AddListener(OnScrollPosChanged);
        }

		//重置布局
		public void ResetScrollContentPosition()
		{
			RectTransform content = cachedScrollRect.content;
			content.anchoredPosition = new Vector2(content.anchoredPosition.x, 0f);
			prevScrollPosY = 1f;
			FillCells();
		}

		//更新可视区域
		//Cells are placed down from the content's top edge: a y here is the content's local y from that edge
		//(negative downward), and the visible rect is the view's span in it, widened by visibleRectPadding.
		private void UpdateVisibleRect()
		{
			RectTransform view = cachedScrollRect.viewport != null ? cachedScrollRect.viewport : cachedRectTransform;
			float scrolled = cachedScrollRect.content.anchoredPosition.y;
			visibleRect = new Rect(0f, -(scrolled + view.rect.height + visibleRectPadding.bottom), view.rect.width, view.rect.height + visibleRectPadding.vertical);
		}

		//初始化容器
		public void InitLoopScrollView(string szCellBase)
		{
			ClearCells();
			cellBasePath = szCellBase;
			cellBase = Resources.Load<GameObject>(szCellBase);
		}
        //绑定ScrollRect组件中的onValueChanged事件
        public void OnScrollPosChanged(Vector2 scrollPos)
		{
			//Going down the list the vertical position falls.
			ReuseCells(scrollPos.y < prevScrollPosY ? 1 : -1);
			prevScrollPosY = scrollPos.y;
		}
        /// <summary>
        /// Two-int UnityEvent raised for cell updates; listeners must accept two int arguments.
        /// </summary>
        public UnityEvent<int, int> onCellUpdate;

        //当数据更新时调用回调
        //Brings the cell of data index nPos to the view's top, as far as the content reaches.
        public void OnScrollToIndex(float nPos)
        {
	        int index = Mathf.Clamp((int)nPos, 0, Mathf.Max(totalCount - 1, 0));
	        float top = padding.top;
	        for (int i = 0; i < index; i++)
		        top += CellHeightAtIndex(i) + spacingHeight;
	        RectTransform view = cachedScrollRect.viewport != null ? cachedScrollRect.viewport : cachedRectTransform;
	        RectTransform content = cachedScrollRect.content;
	        float most = Mathf.Max(content.rect.height - view.rect.height, 0f);
	        content.anchoredPosition = new Vector2(content.anchoredPosition.x, Mathf.Clamp(top, 0f, most));
	        OnScrollPosChanged(cachedScrollRect.normalizedPosition);
        }
		//检测是否已经存在Cell
		private bool CheckExist(int index)
		{
			foreach (UILoopScrollViewCell cell in cellsLinkList)
			{
				if (cell.IsActive && cell.DataIndex == index)
					return true;
			}
			return false;
		}
        //根据数据索引创建对应的Cell列表
		private UILoopScrollViewCell CreateCellForIndex(int index)
		{
			RectTransform content = cachedScrollRect.content;
			GameObject go = Object.Instantiate(cellBase, content, false);
			go.name = GetCellBaseName() + go.transform.GetSiblingIndex();
			go.SetActive(true);
			UILoopScrollViewCell cell = go.GetComponent<UILoopScrollViewCell>();
			cell.CellRectTransform.anchorMin = cell.CellRectTransform.anchorMax = new Vector2(0.5f, 1f);
			cell.CellRectTransform.pivot = new Vector2(0.5f, 1f);
			cellsLinkList.AddLast(cell);
			UpdateCellForIndex(cell, index);
			return cell;
		}
        //更新指定Cell的索引数据到列表
        //Places the cell at its index and hands it to the listeners; the cell id is its place among the
        //content's children, so a listener finds the cell object by it.
        private void UpdateCellForIndex(UILoopScrollViewCell cell, int index)
		{
			cell.DataIndex = index;
			cell.IsActive = index >= 0 && index < totalCount;
			cell.gameObject.SetActive(cell.IsActive);
			if (!cell.IsActive)
				return;
			float top = padding.top;
			for (int i = 0; i < index; i++)
				top += CellHeightAtIndex(i) + spacingHeight;
			cell.Height = CellHeightAtIndex(index);
			cell.Top = new Vector2(0f, -top);
			cell.Bottom = new Vector2(0f, -(top + cell.Height));
			cell.CellRectTransform.anchoredPosition = cell.Top;
			onCellUpdate.Invoke(index, cell.transform.GetSiblingIndex());
		}
		//重用Cell
		//Cells that left the visible rect are put aside for the indexes coming into it, whichever way
		//(scrollDirection) the list moved.
		public void ReuseCells(int scrollDirection)
		{
			if (cellsLinkList.Count == 0)
				return;
			UpdateVisibleRect();
			foreach (UILoopScrollViewCell cell in cellsLinkList)
			{
				if (cell.IsActive && (cell.Bottom.y >= visibleRect.yMax || cell.Top.y <= visibleRect.yMin))
				{
					cell.IsActive = false;
					cell.gameObject.SetActive(false);
				}
			}
			FillCells();
		}
		//更新容器大小
		private void UpdateContentSize()
		{
			float height = padding.vertical;
			for (int i = 0; i < totalCount; i++)
				height += CellHeightAtIndex(i) + (i > 0 ? spacingHeight : 0f);
			RectTransform content = cachedScrollRect.content;
			content.sizeDelta = new Vector2(content.sizeDelta.x, height);
		}
		//根据数据索引获取Cell条目的高度
		//Every cell is a copy of the one template, as high as it.
		private float CellHeightAtIndex(int index)
		{
			return ((RectTransform)cellBase.transform).rect.height;
		}
        //通过更新Cell索引来刷新循环列表--slua通过这个函数来刷新数据
        public void UpdateContents(int listSize)
		{
			totalCount = listSize;
			UpdateContentSize();
			//The data changed: every cell shown takes its index again.
			foreach (UILoopScrollViewCell cell in cellsLinkList)
				cell.IsActive = false;
			FillCells();
		}
		//填充容器
		//Every index in the visible rect gets a cell: a put-aside one first, else a new one; the cells left
		//over are hidden. The list keeps the shown cells in index order, the hidden ones after them.
		private void FillCells()
		{
			UpdateVisibleRect();
			List<UILoopScrollViewCell> spare = new List<UILoopScrollViewCell>();
			foreach (UILoopScrollViewCell cell in cellsLinkList)
			{
				if (!cell.IsActive)
					spare.Add(cell);
			}
			float top = padding.top;
			for (int index = 0; index < totalCount && -top > visibleRect.yMin; index++)
			{
				float height = CellHeightAtIndex(index);
				if (-(top + height) < visibleRect.yMax && !CheckExist(index))
				{
					if (spare.Count > 0)
					{
						UpdateCellForIndex(spare[0], index);
						spare.RemoveAt(0);
					}
					else
						CreateCellForIndex(index);
				}
				top += height + spacingHeight;
			}
			foreach (UILoopScrollViewCell cell in spare)
			{
				cell.IsActive = false;
				cell.gameObject.SetActive(false);
			}
			List<UILoopScrollViewCell> ordered = new List<UILoopScrollViewCell>(cellsLinkList);
			ordered.Sort((a, b) => a.IsActive != b.IsActive ? (a.IsActive ? -1 : 1) : a.DataIndex.CompareTo(b.DataIndex));
			cellsLinkList = new LinkedList<UILoopScrollViewCell>(ordered);
		}
        //获取总的Cell条目数
		//The cells shown.
		public int GetCellsCount()
		{
			int count = 0;
			foreach (UILoopScrollViewCell cell in cellsLinkList)
			{
				if (cell.IsActive)
					count++;
			}
			return count;
		}

        //获取最大数据索引
        public int GetMaxIndex()
		{
			return GetCellsCount() > 0 ? cellsLinkList.First.Value.DataIndex + GetCellsCount() - 1 : -1;
		}
        //获取最小数据索引
        public int GetMinIndex()
		{
			return GetCellsCount() > 0 ? cellsLinkList.First.Value.DataIndex : -1;
		}
        //清除全部Cell
        public void ClearCells()
		{
			foreach (UILoopScrollViewCell cell in cellsLinkList)
				Object.Destroy(cell.gameObject);
			cellsLinkList.Clear();
		}
		/// <summary>
		/// GoTop and GoButtom are public so Lua and UI events can call them by name.
		/// </summary>
		public void GoTop()
		{
			cachedScrollRect.verticalNormalizedPosition = 1f;
			OnScrollPosChanged(cachedScrollRect.normalizedPosition);
		}
		public void GoButtom()
		{
			cachedScrollRect.verticalNormalizedPosition = 0f;
			OnScrollPosChanged(cachedScrollRect.normalizedPosition);
		}
		//根据数据索引获取Cell条目的父路径
		private string CellBaseParentPath()
		{
			int slash = cellBasePath.LastIndexOf('/');
			return slash < 0 ? "" : cellBasePath.Substring(0, slash);
		}
		private string GetCellBaseName()
		{
			return cellBasePath.Substring(CellBaseParentPath().Length).TrimStart('/');
		}
	}
}
