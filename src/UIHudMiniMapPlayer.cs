/*
 * Shows a player marker on the minimap, loading a sprite from Resources by marker type and sizing
 * the image and its rect to the sprite's bounds. Enable reloads only when the type changes;
 * Disable resets the type to None and clears the sprite, so the next Enable with any other type
 * reloads.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;
using System;

/// <summary>
/// 小地图上的玩家图标
/// </summary>
public class UIHudMiniMapPlayer : MonoBehaviour
{
  

    /// <summary>
    /// 当前的地图图片显示对象文件路径
    /// </summary>
    private static readonly string[] _ImagePaths = new string[]
    {
        // UI/Atlas_Hud_Upper
        "Sprites/MapPlayer/MapPlayer_Mainrole",
        "Sprites/MapPlayer/MapPlayer_Otherrole",
        "Sprites/MapPlayer/MapPlayer_CampOne1",
        "Sprites/MapPlayer/MapPlayer_CampOne2",
        "Sprites/MapPlayer/MapPlayer_CampTwo1",
        "Sprites/MapPlayer/MapPlayer_CampTwo2",
        "Sprites/MapPlayer/MapPlayer_CampThree1",
        "Sprites/MapPlayer/MapPlayer_CampThree2",
        "Sprites/MapPlayer/MapPlayer_CampFour1",
        "Sprites/MapPlayer/MapPlayer_CampFour2",
        "Sprites/MapPlayer/MapPlayer_CampFive1",
        "Sprites/MapPlayer/MapPlayer_CampFive2"
    };

    /// <summary>
    /// 当前状态
    /// </summary>
    private MiniMapPlayerTypeEnum Type;

    /// <summary>
    /// 当前图片
    /// </summary>
    public Image Current;

    /// <summary>
    /// 启动
    /// </summary>
    public void Enable(MiniMapPlayerTypeEnum nType)
    {
        if (Type != nType)
        {
            Type = nType;

            // Only even entries are loaded: an enum value of 3 picks index 4, the CampTwo1 sprite;
            // the value must be 1 through 6 to stay in range.
            ResizeToSprite(this.Current.sprite = Resources.Load<Sprite>(_ImagePaths[((int) nType-1)*2]));

            // The main player's marker keeps full size and every other type is drawn at 80
            // percent.
            this.transform.localScale = nType == MiniMapPlayerTypeEnum.MainPlayer ? Vector3.one : Vector3.one * 0.8f;
        }
    }

    /// <summary>
    /// 停用
    /// </summary>
    public void Disable()
    {
        Type = MiniMapPlayerTypeEnum.None;

        // ResizeToSprite returns early on null, so the previous size stays after disabling.
        ResizeToSprite(this.Current.sprite = null);
    }

    static UIHudMiniMapPlayer()
    {
    }

    private void ResizeToSprite(Sprite s)
    {
        if (s == null)
        {
            return;
        }

        // Sprite bounds are in world units, so the image's scale and the rect's size take those
        // numbers directly.
        Current.transform.localScale = s.bounds.size;

        var tRect = gameObject.GetComponent<RectTransform>();
        tRect.sizeDelta = new Vector2(s.bounds.size.x, s.bounds.size.y);
    }
}
