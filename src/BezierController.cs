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
        
    }

    public BezierCurve GetCurve()
    {
        return null;
    }

    private void RefreshCurv()
    {
        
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
