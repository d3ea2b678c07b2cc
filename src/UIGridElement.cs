using UnityEngine;

/// <summary>
/// A grid slot: whoever fills the grid gives each slot its index, and the item put in it finds the
/// index through IGridElementParent.
/// </summary>
public class UIGridElement : MonoBehaviour, IGridElementParent
{
    public int elementIndex;

    public int GetElementIndex()
    {
        return elementIndex;
    }
}
