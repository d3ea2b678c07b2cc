using System.Collections.Generic;
using com.tc.webview;
using UnityEngine;
using UnityEngine.Android;
using UnityEngine.SceneManagement;
using XLua;
using Object = UnityEngine.Object;

/// <summary>
/// Exposed to Lua through XLua; SetSeries and seriesList are its only public members.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class UISeriesSetting : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        SetSeries((NpcSeriesType)curSeriesIndex);
    }


    // Update is called once per frame
    void Update()
    {
   
    }

    public void SetSeries(NpcSeriesType series)
    {
        // One icon a series from metal on; none shows for emSERIES_NONE.
        curSeriesIndex = (int)series;
        for (int i = 0; i < seriesList.Count; i++)
            seriesList[i].SetActive(i == curSeriesIndex - 1);
    }

    public List<GameObject> seriesList;
    private int curSeriesIndex;
}
