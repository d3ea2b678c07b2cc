/// <summary>
/// The slot of a grid that holds an element: its place in the grid, which UIItemGridTweenAnimation
/// reveals the slots by.
/// </summary>
public interface IGridElementParent
{
    int GetElementIndex();
}
