using UnityEngine;

/// <summary>
/// A map view; enabling it registers it so existing gizmos appear on it, and disabling it takes
/// them off it and stops new gizmos from being drawn on it.
/// </summary>
public class MapGizmoRender : MonoBehaviour
{
    public GameObject[] template;
    public GameObject GetTemplate(int style)
    {  
        // style indexes this array directly; a value outside it throws.
        return template[style];
    }

	void OnEnable()
	{
        MapGizmoManager.Register(this);
	}
	
	void OnDisable()
	{
        MapGizmoManager.UnRegister(this);
	}
}
