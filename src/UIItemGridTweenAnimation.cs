/*
 * Reveals grid item cells one after another with DOTween delays. InitArray must run first to size
 * the storage; OnSetElement registers each element under its parent's index and hides it once a
 * reveal is pending; ShowGrid marks every slot and, after animDelay, InterShowLightGrid scales one
 * cell back up per animInterval and finally deactivates this GameObject. Clear resets all state.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;


public class UIItemGridTweenAnimation : MonoBehaviour
{
    /// <summary>
    /// 动画延时
    /// </summary>
    public float animDelay;
    /// <summary>
    /// 动画间隔
    /// </summary>
    public float animInterval;

    GameObject[] goArray;

    int nCount = 0;

    int nIndex = 0;

    /// <summary>
    /// 记录道具以及是否要做动画
    /// </summary>
    Dictionary<int, bool> ItemGridMap;
    /// <summary>
    /// 初始化数组
    /// </summary>
    /// <param name="nNum"></param>
    public void InitArray(int nNum)
    {
        ItemGridMap = new Dictionary<int, bool>();

        goArray = new GameObject[nNum];

        for (var i = 0; i != nNum; ++i)
        {
            ItemGridMap.Add(i, false);
        }
    }

    /// <summary>
    /// 设置元素对象
    /// </summary>
    /// <param name="elem"></param>
    public void OnSetElement(GameObject elem)
    {
        // The index comes from the nearest IGridElementParent and must lie in 0 to nNum - 1, the
        // range InitArray created.
        int nId = elem.transform.GetComponentInParent<IGridElementParent>().GetElementIndex();

        goArray[nId] = elem;

        if (ItemGridMap[nId])
        {
            // The element's parent is hidden because that parent is the object InterShowLightGrid
            // scales back to one.
            goArray[nId].transform.parent.gameObject.transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// 数组清除
    /// </summary>
    public void Clear()
    {
        goArray = null;

        nCount = 0;

        nIndex = 0;

        ItemGridMap = null;
    }

    /// <summary>
    /// 显示道具动画
    /// </summary>
    public void ShowGrid( )
    {
        for (int i = 0; i < goArray.Length; i++)
        {
            ItemGridMap[i] = true;
        }

        // SetLink ties the tween to this GameObject so it is killed when the object is destroyed.
        DOTween.Sequence().AppendInterval(animDelay).OnComplete(InterShowLightGrid).SetLink(gameObject);
    }

    private void InterShowLightGrid()
    {
        // With three cells the method runs four times, and the fourth call deactivates the object;
        // nCount is reset only by Clear.
        if (nCount == goArray.Length)
        {
            gameObject.SetActive(false);
            return;
        }

        // Every slot must already be filled through OnSetElement when the reveal reaches it.
        goArray[nCount].transform.parent.gameObject.transform.localScale = Vector3.one;

        nCount++;

        nIndex++;

        if (nIndex == goArray.Length)
        {
            DOTween.Sequence().AppendInterval(animInterval).OnComplete(InterShowLightGrid).SetLink(gameObject);
        }
        else
        {
            DOTween.Sequence().AppendInterval(animInterval).OnComplete(InterShowLightGrid).SetLink(gameObject);
        }
    }

    void OnDestroy()
    {
        Clear();
    }
}
