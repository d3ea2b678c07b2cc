using UnityEngine;
using UnityEngine.UI;

public class AnimationUVTextureForUI_Ext : MonoBehaviour
{
    /// <summary>
    /// The sheet holds tileX × tileY frames; the 2 × 2 default gives 4.
    /// </summary>
    public int tileX = 2;

    public int tileY = 2;

    public bool isForward = true;

    public int countPerSecond = 30;

    public bool shareMaterial = true;

    private float scaleX;

    private float scaleY;


    #region "Base"

    void Start()
    {
    }


    void OnEnable()
    {
    }

    void InitShader()
    {
    }

    #endregion
}
