// Stand-in for the SuperScrollView package: LoopGridViewItemSizeProvider, what a grid asks its items' sizes of; nothing here calls it.
namespace SuperScrollView
{
	public class LoopGridViewItemSizeProvider
	{
	}
}
