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

    private float playTime;


    #region "Base"

    void Start()
    {
        InitShader();
    }


    void OnEnable()
    {
        // Each time it shows, the sheet starts again from its first frame.
        playTime = 0f;
    }

    void InitShader()
    {
        Graphic graphic = GetComponent<Graphic>();
        // Unshared, the frames move on this graphic's own copy of the material.
        if (!shareMaterial)
        {
            graphic.material = new Material(graphic.material);
        }
        scaleX = 1f / tileX;
        scaleY = 1f / tileY;
        graphic.material.mainTextureScale = new Vector2(scaleX, scaleY);
    }

    #endregion

    void Update()
    {
        playTime += Time.deltaTime;
        int count = tileX * tileY;
        int frame = (int)(playTime * countPerSecond) % count;
        if (!isForward)
        {
            frame = count - 1 - frame;
        }
        // Frames run along the rows from the top left; the texture's V starts at the bottom.
        GetComponent<Graphic>().material.mainTextureOffset = new Vector2(frame % tileX * scaleX, 1f - (frame / tileX + 1) * scaleY);
    }
}
