using System;
using UnityEngine;

public class BezierController : MonoBehaviour
{
    /// <summary>
    /// Range only clamps the Inspector slider; code can still assign values outside 2 to 4.
    /// </summary>
    [Range(2, 4)]
    public int dimention = 3;

    public Transform[] controllPoints;

    private BezierCurve curv;

    public Transform start;

    public Transform end;

    private Vector3[] _pos;

    public bool debug = true;

    [Range(0.0f, 1.0f)]
    public float progress = 0;
    public float NodeRadius = 0.1f;

    private void Start()
    {
        RefreshCurv();
    }

    /// <summary>
    /// Rebuilt on each call, so the curve follows points that have moved.
    /// </summary>
    public BezierCurve GetCurve()
    {
        RefreshCurv();
        return curv;
    }

    /// <summary>
    /// dimention is the point count: start, then dimention - 2 of controllPoints, then end.
    /// </summary>
    private void RefreshCurv()
    {
        _pos = new Vector3[dimention];
        _pos[0] = start.position;
        for (int i = 1; i < dimention - 1; i++)
        {
            _pos[i] = controllPoints[i - 1].position;
        }
        _pos[dimention - 1] = end.position;
        if (curv == null)
        {
            curv = new BezierCurve();
        }
        curv.SetControlPoint(_pos);
    }

    private void GizmosDraw()
    {
        
    }

    private void DebugDraw()
    {
        
    }

    /// <summary>
    /// Unity calls this only in the editor, never in player builds.
    /// </summary>
    private void OnDrawGizmos()
    {
        
    }
}
