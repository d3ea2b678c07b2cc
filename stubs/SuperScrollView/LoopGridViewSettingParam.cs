// Stand-in for the SuperScrollView package: LoopGridViewSettingParam, the layout a grid view is set up with.
using UnityEngine;

namespace SuperScrollView
{
	public class LoopGridViewSettingParam
	{
		public Vector2 mItemSize;

		// Left, right, top, bottom.
		public Vector4 mPadding;

		public Vector2 mItemPadding;

		public GridFixedType mGridFixedType;

		public int mFixedRowOrColumnCount;

		public LoopGridViewSettingParam(LoopGridViewItemSizeProvider itemSizeProviderIns, Vector4 padding, Vector2 itemPadding)
		{
			mPadding = padding;
			mItemPadding = itemPadding;
		}

		public LoopGridViewSettingParam(float itemWidth, float itemHeight, float paddingLeft, float paddingRight, float paddingTop, float paddingBottom, float itemPaddingX, float itemPaddingY)
		{
			mItemSize = new Vector2(itemWidth, itemHeight);
			mPadding = new Vector4(paddingLeft, paddingRight, paddingTop, paddingBottom);
			mItemPadding = new Vector2(itemPaddingX, itemPaddingY);
		}
	}
}
