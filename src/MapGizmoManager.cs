/*
 * Keeps a static registry of map markers (lines, circles and points) and draws each one on every
 * map view that has registered. Each gizmo stores its shape values and a closure. The closure
 * copies a template object from a view, places it under that view and records the copy in the
 * gizmo's goList under the view's instance id. Draw* runs the closure for the views already
 * registered, and Register runs it for every existing gizmo when a new view arrives. Set* store
 * new values and move the existing copies, while UnRegister and the Remove* methods destroy
 * copies. Logic coordinates are turned into map coordinates from the static map data at the moment
 * of each draw or set call.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapGizmoManager
{
    /// <summary>
    /// Builds the gizmo's object under the given view and stores it in self.goList.
    /// </summary>
    public delegate void DrawGizmo(GizmoInstance self, MapGizmoRender render);

    public class GizmoInstance
    {
        /// <summary>
        /// Keyed by the instance id of the view each object is drawn on.
        /// </summary>
        public Dictionary<int, GameObject> goList;
        /// <summary>
        /// Captures the style passed to Draw* but reads param on each call, so a view registered
        /// after a Set* call is drawn with the newest values.
        /// </summary>
        public DrawGizmo render;
        /// <summary>
        /// Boxed floats whose layout depends on the shape: line {beginX, beginY, endX, endY},
        /// circle {x, y, radius}, point {x, y}. The closures unbox them with (float), which needs
        /// the boxed values to be exactly float.
        /// </summary>
        public object[] param;
    }

    /// <summary>
    /// Handles start at 1 and grow by one for each draw or IDGenerator read. Both share this
    /// counter, so their ids do not collide.
    /// </summary>
    static int idGen = 1;
    static Dictionary<int, GizmoInstance> gizmos = new Dictionary<int, GizmoInstance>();
    static Dictionary<int, MapGizmoRender> renders = new Dictionary<int, MapGizmoRender>(); //全局只有一个实例

    /// <summary>
    /// Multiplies both offset positions and plain lengths when logic values are mapped.
    /// </summary>
    public static float nScaleFactor = 1.0f;
    public static float miniMapSizeX = 50.0f;           //小地图UI长宽
    public static float miniMapSizeY = 50.0f;
    public static float mapSizeX = 50.0f;               //地图大小
    public static float mapSizeY = 50.0f;
    /// <summary>
    /// Added to logic X before scaling; mapRawY is added to logic Y the same way. For example, rawX
    /// 10 with scale 2 maps logic X 5 to (5 + 10) * 2 = 30.
    /// </summary>
    public static float mapRawX = 0.0f;	                //移动区域的原始点坐标[ 区分逻辑和渲染坐标 ]
    public static float mapRawY = 0.0f;

	public static int IDGenerator
	{
		get
		{
			// Post-increment hands out the current value and then advances the counter.
			int id = idGen++;
			return id;
		}
	}

    /// <summary> 设置迷你地图数据(不要区分切场景改变数据,本组件逻辑只有一个)
    /// </summary>
    /// <param name="_miniMapSizeX">小地图UI尺寸X</param>
    /// <param name="_miniMapSizeY">小地图UI尺寸Y</param>
    /// <param name="_mapSizeX">渲染地图大小X</param>
    /// <param name="_mapSizeY">渲染地图大小Y</param>
    /// <param name="_scaleFactor">逻辑值映射到真实场景缩放比例</param>
    /// <param name="_rawX">逻辑X轴多少直接映射到Z轴0</param>
    /// <param name="_rawY">逻辑Y轴多少直接映射到X轴0</param>
    public static void SetMapData(float _miniMapSizeX, float _miniMapSizeY, float _mapSizeX, float _mapSizeY, float _scaleFactor, float _rawX, float _rawY)
    {
        // Gizmos already drawn keep their old mapping until a Set* call or a new Register redraws
        // them with these values.
        miniMapSizeX = _miniMapSizeX;
        miniMapSizeY = _miniMapSizeY;
        mapSizeX = _mapSizeX;
        mapSizeY = _mapSizeY;
        mapRawX = _rawX;
        mapRawY = _rawY;
        nScaleFactor = _scaleFactor;
    }

    public static void Register(MapGizmoRender gizmoRender)
    {
        // Every existing gizmo then builds its own copy on this view.
        renders[gizmoRender.GetInstanceID()] = gizmoRender;
        using (var i = gizmos.GetEnumerator())
        {
            while (i.MoveNext())
            {
                GizmoInstance gizmo = i.Current.Value;
                gizmo.render(gizmo, gizmoRender);
            }
        }
    }

    /// <summary>
    /// Objects spawned under this view are destroyed and dropped from each gizmo's goList; Register
    /// draws them again.
    /// </summary>
    public static void UnRegister(MapGizmoRender gizmoRender)
    {
        int id = gizmoRender.GetInstanceID();
        // Removed first, so gizmos drawn after this point skip the view.
        renders.Remove(id);
        foreach (var gizmo in gizmos.Values)
        {
            GameObject go;
            // Gizmos that have no copy on this view are left alone.
            if (gizmo.goList.TryGetValue(id, out go))
            {
                Object.Destroy(go);
                gizmo.goList.Remove(id);
            }
        }
    }

    /// <summary>
    /// Scales only; no raw offset is added, because this is for sizes such as a radius and not for
    /// positions.
    /// </summary>
    static float ChangeLogicLength2MapLength(float src)
    {
        float v = src * nScaleFactor;
        return v;
    }

    /// <summary>
    /// Logic Y travels in z. The y component is returned unchanged.
    /// </summary>
    static Vector3 ChangeLogicPos2MapPos(Vector3 src)
    {
        var v = src;
        v.x = (v.x + mapRawX) * nScaleFactor;
        v.z = (v.z + mapRawY) * nScaleFactor;
        return v;
    }

    /// <summary>
    /// An unknown handle, including one already removed, is ignored.
    /// </summary>
    public static void RemoveGizmo(int idx)
    {
        if (!gizmos.ContainsKey(idx))
            return;

        var gizmo = gizmos[idx];
        // The keys are copied because goList is changed inside the loop, and a Dictionary cannot
        // be modified while it is being enumerated.
        foreach (var v in new List<int>(gizmo.goList.Keys))
        {
            var go = gizmo.goList[v];
            Object.Destroy(go);
            gizmo.goList.Remove(v); //释放整个renders的图ID对应
        }
        // After this, Set* calls with this handle do nothing.
        gizmos.Remove(idx);
    }

    /// <summary>
    /// Returns the handle for SetLine and RemoveGizmo.
    /// </summary>
    public static int DrawLine(float beginX, float beginY, float endX, float endY, int style)
    {
        var gizmo = new GizmoInstance();
        gizmo.goList = new Dictionary<int, GameObject>();
        gizmo.param = new object[] { beginX, beginY, endX, endY };
        bool bResult = true;
        gizmo.render = (self, render) =>
        {
            MapGizmoRender gizmoRender = render;
            GameObject goTemplate = gizmoRender.GetTemplate(style);
            var go = Object.Instantiate(goTemplate);
            Object.DontDestroyOnLoad(go);
            go.transform.parent = render.gameObject.transform;
            // Every shape is placed one unit up on the view's local Y and turned 90° about X.
            go.transform.localPosition = new Vector3(0, 1, 0);
            go.transform.localRotation = Quaternion.Euler(new Vector3(90, 0, 0));
            go.SetActive(true);

            var component = go.GetComponent<MiniMapLine>();
            if (component != null)
            {
                // The logic (x, y) pair becomes (x, 0, y), is mapped, and its x and z are handed
                // to the line as 2D points.
                Vector3 posBegin = ChangeLogicPos2MapPos(new Vector3((float)self.param[0], 0, (float)self.param[1]));
                Vector3 posEnd = ChangeLogicPos2MapPos(new Vector3((float)self.param[2], 0, (float)self.param[3]));
                component.SetLine( posBegin.x, posBegin.z, posEnd.x, posEnd.z);
                component.visible = bResult;
            }

            // Keyed by view id, so a second draw on the same view replaces the stored entry.
            self.goList[render.GetInstanceID()] = go;
        };
        int idx = idGen++;
        gizmos[idx] = gizmo;
        // Only views registered now are drawn on; views registered later get the gizmo through
        // Register.
        foreach (var v in renders)
        {
            gizmo.render(gizmo, v.Value);
        }
        return idx;
    }

    /// <summary>
    /// Maps the coordinates as DrawLine does and keeps them for views registered later.
    /// </summary>
    public static void SetLine(int idx, float beginX, float beginY, float endX, float endY)
    {
        if (!gizmos.ContainsKey(idx))
            return;

        var gizmo = gizmos[idx];
        // The new values are stored first, so a later Register draws them too.
        gizmo.param = new object[] { beginX, beginY, endX, endY };
        Vector3 posBegin = ChangeLogicPos2MapPos(new Vector3(beginX, 0, beginY));
        Vector3 posEnd = ChangeLogicPos2MapPos(new Vector3(endX, 0, endY));
        // Only copies that exist are moved, and copies without a MiniMapLine are skipped.
        foreach (var v in gizmo.goList)
        {
            var go = v.Value;
            var component = go.GetComponent<MiniMapLine>();
            if (component != null)
            {
                component.SetLine(posBegin.x, posBegin.z, posEnd.x, posEnd.z);
            }
        }
    }

    public static int DrawCircle(float srcX, float srcY, float radius, int style)
    {
        var gizmo = new GizmoInstance();
        gizmo.goList = new Dictionary<int, GameObject>();
        gizmo.param = new object[] { srcX, srcY, radius };
        bool bResult = true;
        gizmo.render = (self, render) =>
            {
                MapGizmoRender gizmoRender = render;
                GameObject goTemplate = gizmoRender.GetTemplate(style);
                var go = Object.Instantiate(goTemplate);
                Object.DontDestroyOnLoad(go);
                go.transform.parent = render.gameObject.transform;
                go.transform.localPosition = new Vector3(0, 1, 0);
                go.transform.localScale = new Vector3(1, 1, 1);
                go.transform.localRotation = Quaternion.Euler(new Vector3(90, 0, 0));
                go.SetActive(true);

                var component = go.GetComponent<MiniMapArea>();
                if (component != null)
                {
                    var pos = ChangeLogicPos2MapPos(new Vector3((float)self.param[0], 0, (float)self.param[1]));
                    // scale = radius * nScaleFactor / mapSizeX * 50. For example, radius 5, factor
                    // 2 and mapSizeX 50 give 10, while mapSizeX 100 gives 5.
                    float scale =  (ChangeLogicLength2MapLength((float)self.param[2])/ MapGizmoManager.mapSizeX)*50;
                    component.transform.localScale = new Vector3(scale, scale, 1.0f);
                    component.SetPoint(pos.x, pos.z);
                    component.visible = bResult;
                }
                self.goList[render.GetInstanceID()] = go;
            };
        int idx = idGen++;
        gizmos[idx] = gizmo;
        foreach (var v in renders)
        {
            gizmo.render(gizmo, v.Value);
        }
        return idx;
    }

    /// <summary>
    /// Maps position and radius as DrawCircle does and keeps them for views registered later.
    /// </summary>
    public static void SetCircle(int idx, float srcX, float srcY, float radius)
    {
        if (!gizmos.ContainsKey(idx))
            return;

        var gizmo = gizmos[idx];
        gizmo.param = new object[] { srcX, srcY, radius };
        var pos = ChangeLogicPos2MapPos(new Vector3(srcX, 0, srcY));
        foreach (var v in gizmo.goList)
        {
            var go = v.Value;
            var component = go.GetComponent<MiniMapArea>();
            if (component != null)
            {
                // Uses the same scale formula as DrawCircle, so a resized circle matches a freshly
                // drawn one.
                float scale = (ChangeLogicLength2MapLength(radius) / MapGizmoManager.mapSizeX) * 50;
                component.transform.localScale = new Vector3(scale, scale, 1.0f);
                component.SetPoint(pos.x, pos.z);
            }
        }
    }

    public static int DrawPoint(float srcX, float srcY, int style)
    {
        var gizmo = new GizmoInstance();
        gizmo.goList = new Dictionary<int, GameObject>();
        gizmo.param = new object[] { srcX, srcY };
        bool bResult = true;
        gizmo.render = (self, render) =>
            {
                MapGizmoRender gizmoRender = render;
                GameObject goTemplate = gizmoRender.GetTemplate(style);
                var go = Object.Instantiate(goTemplate);
                Object.DontDestroyOnLoad(go);
                go.transform.parent = render.gameObject.transform;
                go.transform.localPosition = new Vector3(0, 1, 0);
                go.transform.localRotation = Quaternion.Euler(new Vector3(90, 0, 0));
                go.SetActive(true);

                var component = go.GetComponent<MiniMapPoint>();
                if (component != null)
                {
                    var pos = ChangeLogicPos2MapPos(new Vector3((float)self.param[0], 0, (float)self.param[1]));
                    component.SetPoint(pos.x, pos.z);
                    component.visible = bResult;
                }

                self.goList[render.GetInstanceID()] = go;
            };
        int idx = idGen++;
        gizmos[idx] = gizmo;
        foreach (var v in renders)
        {
            gizmo.render(gizmo, v.Value);
        }
        return idx;
    }

    /// <summary>
    /// Maps the coordinates as DrawPoint does and keeps them for views registered later.
    /// </summary>
    public static void SetPoint(int idx, float srcX, float srcY)
    {
        if (!gizmos.ContainsKey(idx))
            return;

        var gizmo = gizmos[idx];
        gizmo.param = new object[] { srcX, srcY };
        var pos = ChangeLogicPos2MapPos(new Vector3(srcX, 0, srcY));
        foreach (var v in gizmo.goList)
        {
            var go = v.Value;
            var component = go.GetComponent<MiniMapPoint>();
            if (component != null)
            {
                component.SetPoint(pos.x, pos.z);
            }
        }
    }

    /// <summary>
    /// Destroys every gizmo's copies on every view and forgets all handles. Views stay registered
    /// and idGen keeps counting, so new handles never reuse old ones.
    /// </summary>
    public static void RemoveAll()
    {
        using (var i = gizmos.GetEnumerator())
        {
            while (i.MoveNext())
            {
                GizmoInstance gizmo = i.Current.Value;
                foreach (var v in gizmo.goList)
                {
                    var go = v.Value;
                    Object.Destroy(go);
                }
            }
        }
        gizmos.Clear();
    }
}
