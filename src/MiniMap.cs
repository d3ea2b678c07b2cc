/*
 * Drives the minimap UI. It picks a minimap material for the current scene by a weighted roll over
 * table rows, and pre-builds pools of marker objects: 48 team markers and 10 player markers. Three
 * slots hold team-member NPC ids, and a non-zero slot shows the team marker with the same index.
 * Markers are placed by dividing logic offsets by the map rect's scaled size. SetMiniMapInfo must
 * run before the update, add, get and position methods, because it creates the pools and slots.
 * Start caches the rect that the position setters divide by.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

using Game.Common;
using Game.UI;
using Game.Data;

/// <summary>
/// 脚本名不要轻易调整[依赖MiniMagLogic贴图写法]
/// </summary>
public class MiniMap : MonoBehaviour
{
    public Image img;
    public Material mtrlMiniMap;
    private Material _mtrlIns;
    /// <summary>
    /// On first use, copies mtrlMiniMap into a separate material and puts it on img, so SetFloat on
    /// it leaves the loaded asset untouched. The copy is taken from whatever mtrlMiniMap holds at
    /// that moment.
    /// </summary>
    private Material MtrlIns
    {
        get
        {
            if (_mtrlIns == null)
            {
                _mtrlIns = new Material(mtrlMiniMap);
                img.material = _mtrlIns;
            }
            return _mtrlIns;
        }
    }

    public RectTransform mapRectTrans;
    /// <summary>
    /// Taken from this object's RectTransform in Start. Its width and height divide the offsets in
    /// the position setters.
    /// </summary>
    private Rect minimapRect;
    public RectTransform MapPoint;

    public RectTransform Arrow;

    /// <summary>
    /// 缩放比例，地图大小比例*小地图大小
    /// </summary>
    private float scene2MiniScale;

    public GameObject playerRoot;
    public GameObject teamRoot;
    public RectTransform templateRectTrans;

    /// <summary>
    /// Keyed 0 to 47 by SetMiniMapInfo; playerObjPoint is keyed 0 to 9.
    /// </summary>
    private Dictionary<int, GameObject> teamObjPoint;
    private Dictionary<int, GameObject> playerObjPoint;
    private List<string> teamObjKey;
    private List<string> playerObjKey;

    /// <summary>
    /// Slot index 0 to 2 mapped to an NPC id, where 0 means the slot is empty.
    /// </summary>
    private Dictionary<int, int> tempNpcIDSet;
    /// <summary>
    /// One-based: when it is positive, UpdatePlayerPos hides the team marker at this value minus
    /// one.
    /// </summary>
    private int nLastDisableIndex;

    private UIPanel _panel;
    private string _tempalte;
    private int _maxTeamMember;
    private int _useLessHalfCount;

    void Start()
    {
        minimapRect = GetComponent<RectTransform>().rect;
    }

    public void SetUIPanel(UIPanel panel, string szTemplate, int nMaxTeamMember)
    {
        _panel = panel;
        _tempalte = szTemplate;
        _maxTeamMember = nMaxTeamMember;

        Vector3 arrowRot = new Vector3(0.0f, 0.0f, 0.0f);
        Arrow.localRotation = Quaternion.Euler(arrowRot);

        // Used when there is no PlayerDataManager or when the roll matches no row.
        string mapName = "MetaMaterials/MiniMap1";
        if (PlayerDataManager.Instance != null)
        {
            var curScene = PlayerDataManager.Instance.CurSceneID;
            var miniMapIDList = Game.Table.TableManager.GetInstance().GetMiniMapIDList((uint)curScene);
            var count = miniMapIDList.Count;
            // Weighted pick: the roll walks the rows and loses each row's odds until it fits. For
            // example, odds 30 and 50 with roll 65 give 65 > 30, so 35 remains; 35 <= 50, so the
            // second row is chosen. If the odds sum below 100, a high roll falls through to the
            // fallback.
            float rndVal = UnityEngine.Random.Range(0.0f, 100.0f);
            foreach (var id in miniMapIDList)
            {
                var miniMap = Game.Table.TableManager.GetInstance().GetMiniMapTableData(id);
                // Missing rows are skipped without using up any of the roll.
                if (miniMap != null)
                {
                    if (rndVal <= miniMap.nMiniMapOdds)
                    {
                        mapName = miniMap.szName;
                        break;
                    }
                    else
                    {
                        rndVal -= miniMap.nMiniMapOdds;
                    }
                }
            }
        }

        // This local is this object's own Image, which can differ from the img field that MtrlIns
        // writes to.
        Image img = gameObject.GetComponent<Image>();
        mtrlMiniMap = Resources.Load(mapName) as Material;
        // The keyword is turned off on the loaded asset itself, before any instance is copied from
        // it.
        mtrlMiniMap.DisableKeyword("MINIMAP_TEX_LIN");
        img.material = mtrlMiniMap;
    }

    public void ResetOnSwitchMap()
    {
        // All slot markers are hidden first, then UpdateTeamMember shows the occupied ones again.
        UpdatePlayerPos();
        UpdateTeamMember();
    }

    public GameObject GetPlayerObjPoint(int index)
    {
        // Throws for an index outside 0 to 9.
        return playerObjPoint[index];
    }

    public GameObject GetTeamObjPoint(int index)
    {
        return teamObjPoint[index];
    }

    /// <summary>
    /// 传入外部映射场景和小地图的参数
    /// </summary>
    /// <param name="_scene2MiniScale"></param>
    /// <param name="_padWidth"></param>
    /// <param name="_padHeight"></param>
    public void SetMiniMapInfo(float _scene2MiniScale, float _padWidth, float _padHeight)
    {
        scene2MiniScale = _scene2MiniScale;
        // The panel is resized only if SetUIPanel supplied one.
        if (_panel != null)
        {
            RectTransform miniRect = _panel.GetComponent<RectTransform>();
            miniRect.sizeDelta = new Vector2(_padWidth, _padHeight);
        }

        //创造精灵点【从队友组件拷贝】
        string strMiniMapPoint = "UI/MiniMap/MiniMapPoint.prefab";
        GameObject lbRes = Resource.ResourceManager.Instance.LoadLocalAssetRes(strMiniMapPoint) as GameObject;

        //创建已经使用过的点
        int nTeamPointNumber = 48;
        teamObjPoint = new Dictionary<int, GameObject>(); //将创建好的精灵点添加进字典
        teamObjKey = new List<string>();
        for (int i = 0; i < nTeamPointNumber; ++i)
        {
            string objPoint = "TeamObjPoint" + "     " + "*" + "    " + i.ToString();
            teamObjKey.Add(objPoint);

            GameObject templateTea = Instantiate(lbRes);
            // Local position and scale are reset after parenting, because changing the parent
            // keeps the world transform.
            templateTea.transform.parent = templateRectTrans;
            templateTea.transform.localPosition = new Vector3(0, 0, 0);
            templateTea.transform.localScale = new Vector3(1, 1, 1);
            // Team markers are forced to 35×35, while player markers keep the prefab's size.
            templateTea.GetComponent<RectTransform>().sizeDelta = new Vector2(35.0f, 35.0f);

            // Removes two glow children from the effect when they exist. Destroy takes effect at
            // the end of the frame.
            Transform transLiBao = templateTea.transform.Find("libao/dune_fx_16_2Y");
            if (transLiBao != null)
            {
                Transform transGlowBig = transLiBao.Find("GlowBig");
                if (transGlowBig != null)
                {
                    GameObject.Destroy(transGlowBig.gameObject);
                }

                Transform transGlow = transLiBao.Find("glow");
                if (transGlow != null)
                {
                    GameObject.Destroy(transGlow.gameObject);
                }
            }


            GameObject TeamObj = templateTea;
            TeamObj.name = objPoint;
            teamObjPoint[i] = TeamObj;
        }

        //创建无效使用点
        playerObjPoint = new Dictionary<int, GameObject>(); //将创建好的精灵点添加进字典
        playerObjKey = new List<string>();
        for (int i = 0; i < 10; ++i)
        {
            string objPoint = "PlayerObjPoint" + "     " + "-" + "    " + i.ToString();
            playerObjKey.Add(objPoint);

            GameObject templateTea = Instantiate(lbRes);
            templateTea.transform.parent = templateRectTrans;
            templateTea.transform.localPosition = new Vector3(0, 0, 0);
            templateTea.transform.localScale = new Vector3(1, 1, 1);

            Transform transLiBao = templateTea.transform.Find("libao/dune_fx_16_2Y");
            if (transLiBao != null)
            {
                Transform transGlowBig = transLiBao.Find("GlowBig");
                if (transGlowBig != null)
                {
                    GameObject.Destroy(transGlowBig.gameObject);
                }

                Transform transGlow = transLiBao.Find("glow");
                if (transGlow != null)
                {
                    GameObject.Destroy(transGlow.gameObject);
                }
            }


            GameObject TeamObj = templateTea;
            TeamObj.name = objPoint;
            playerObjPoint[i] = TeamObj;
        }


        //地图初始化相关参数
        tempNpcIDSet = new Dictionary<int, int>();

        // All three slots start empty.
        for (int i = 0; i < 3; i++)
        {
            tempNpcIDSet[i] = 0;
        }

        nLastDisableIndex = 0;
    }

    public void UpdatePlayerPos()
    {
        if (nLastDisableIndex > 0)
        {
            teamObjPoint[nLastDisableIndex - 1].SetActive(false);
        }

        // Hides the three markers tied to the team slots.
        for (int i = 0; i < 3; i++)
        {
            teamObjPoint[i].SetActive(false);
        }
    }

    /// <summary>
    /// 显示或隐藏队友的回调 根据队友的个数  设置相应的UI
    /// </summary>
    public void UpdateTeamMember()
    {
        // Slot i drives teamObjPoint[i], so slot indexes must stay below the 48 pooled markers.
        for (int i = 0; i < tempNpcIDSet.Count; ++i)
        {
            int TempID = 0;
            if (tempNpcIDSet.TryGetValue(i, out TempID))
            {
                if (TempID != 0)
                {
                    teamObjPoint[i].SetActive(true);
                }
                else
                {
                    teamObjPoint[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// A positive id takes the first empty slot; a negative one frees the slot holding its
    /// opposite.
    /// </summary>
    public void AddTeamMemberNpcID(int nNpcID)
    {
        // A repeated positive id takes another empty slot. When all three slots are full, a
        // positive id is dropped. For example, slots {7, 0, 0} with -7 become {0, 0, 0}.
        for (int i = 0; i < 3; ++i)
        {
            int TempID = 0;
            if (tempNpcIDSet.TryGetValue(i, out TempID))
            {
                if (nNpcID > 0)
                {
                    if (TempID == 0)
                    {
                        tempNpcIDSet[i] = nNpcID;
                        break;
                    }
                }
                else
                {
                    if (TempID == -nNpcID)
                    {
                        tempNpcIDSet[i] = 0;
                        break;
                    }
                }
            }
        }
    }

    //有动画的无效
    public void SetTeamMemberLogicPos(int idx, float _offsetX, float _offsetY)
    {
        RectTransform PlayerRect = teamObjPoint[idx].GetComponent<RectTransform>();
        // The offset is turned into a fraction of the scaled rect and clamped to ±0.5. For
        // example, width 200, scale 1 and offset 150 give 0.75, which is clamped to 0.5.
        float _UVoffsetX = _offsetX / (mapRectTrans.localScale.x * minimapRect.width);
        float _UVoffsetY = _offsetY / (mapRectTrans.localScale.y * minimapRect.height);
        if (_UVoffsetX > 0.5f)
        {
            _UVoffsetX = 0.5f;
        }

        if (_UVoffsetX < -0.5f)
        {
            _UVoffsetX = -0.5f;
        }

        if (_UVoffsetY > 0.5f)
        {
            _UVoffsetY = 0.5f;
        }

        if (_UVoffsetY < -0.5f)
        {
            _UVoffsetY = -0.5f;
        }

        PlayerRect.anchoredPosition = new Vector2(_UVoffsetX, _UVoffsetY);
    }

    /// <summary>
    /// 逻辑坐标对应[如实在地图图片上方向]
    /// </summary>
    /// <param name="_logicX">图片Y轴</param>
    /// <param name="_logicY">图片X轴</param>
    public void SetPlayerLogicPos(float _logicX, float _logicY)
    {
        RectTransform PlayerRect = MapPoint.GetComponent<RectTransform>();

        // For example, logic 100, scale 0.5, localScale 1 and width 200 give 0.25. The Y result is
        // negated before it is placed.
        var offsetX = _logicX * scene2MiniScale / mapRectTrans.localScale.x / minimapRect.width;
        var offsetY = _logicY * scene2MiniScale / mapRectTrans.localScale.y / minimapRect.height;
        PlayerRect.anchoredPosition = new Vector2(offsetX, -offsetY);
    }

    private void SetUVOffset(float offsetX, float offsetY)
    {
        MtrlIns.SetFloat("_UVOffsetX", offsetX);
        MtrlIns.SetFloat("_UVOffsetY", offsetY);
        // The team root moves by the same offsets times 512 as the shader UV offsets.
        teamRoot.transform.localPosition = new Vector3(offsetX * 512, offsetY * 512, 0);
    }

    /// <summary>
    /// x，y坐标值分别对应图片的纵横坐标 UI上的
    /// </summary>
    private void SetMapPointOffset(float offsetX, float offsetY)
    {
        // The player root moves with the same ×512 factor and is switched on.
        playerRoot.transform.localPosition = new Vector3(offsetX * 512, offsetY * 512, 0);
        playerRoot.gameObject.SetActive(true);
    }
}
