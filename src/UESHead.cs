/*
 * Drives the label shown over a character: the name text with its colour and outline, optional
 * guild, honour and title sub-widgets, and a timed speech bubble. Setters pass through to each
 * sub-widget only when it is assigned. The guild and honour lines show only when their text is
 * non-empty. Awake hides the bubble, BubbleText fills it and records when it should hide, and
 * Update turns it off once game time reaches that point.
 */
using UnityEngine;
using UnityEngine.UI;

public class UESHead : MonoBehaviour
{
    public UITongTitle _TongTitle;
    public UIHonorTitle _HonorTitle;
    public UITitle _Title;
    public Text _Name;
    public Shadow _NameOutline;
    /// <summary>
    /// Added to the guild line's offset in GetOffset; nothing in this class assigns it.
    /// </summary>
    protected float fNameOffset;
    private RectTransform rectTransform;

    private void Awake()
    {
        rectTransform = transform as RectTransform;
        if (_Bubble != null)
        {
            _Bubble.gameObject.SetActive(false);
        }
    }

    public void SetName(string szName)
    {
        _Name.text = szName;
    }

    public void SetNameOutlineVisible(bool bVisable)
    {
        _NameOutline.enabled = bVisable;
    }

    public void SetNameVisible(bool bVisible)
    {
        _Name.gameObject.SetActive(bVisible);
    }

    // A colour id the table doesn't hold shows white.
    public void SetNameColor(int nColorID)
    {
        SetNameColor(NpcManager.ColorId2Color.TryGetValue(nColorID, out Color color) ? color : Color.white);
    }

    public void SetNameColor(Color color)
    {
        _Name.color = color;
    }

    public void SetTongTitle(string szTongTitle)
    {
        if (_TongTitle != null)
        {
            _TongTitle.SetTongTitle(szTongTitle);
            // Null or empty text hides the guild line rather than leaving an empty frame.
            SetTongVisible(!string.IsNullOrEmpty(szTongTitle));
        }
    }

    // How far the texts above the name reach: the name's own offset and the guild line's when shown.
    public float GetOffset()
    {
        return fNameOffset + (_TongTitle != null ? _TongTitle.GetOffset() : 0f);
    }

    public void SetTongVisible(bool bVisible)
    {
        if (_TongTitle != null)
        {
            _TongTitle.SetTongVisible(bVisible);
        }
    }

    public void ClearTitle()
    {
        if (_Title != null)
        {
            _Title.ClearTitle();
        }
    }

    public void ClearTitleBGEffect()
    {
        if (_Title != null)
        {
            _Title.ClearTitleBGEffect();
        }
    }

    public void SetTitleBGEffect(SkillAsset asset)
    {
        if (_Title != null)
        {
            _Title.SetAsset(asset);
        }
    }

    public void SetTitle(string szTitle, int nColorID, int nGTopColorId, int nGBottomColor, int nOutLineColor, int nTitleOutlineAlpha)
    {
        if (_Title != null)
        {
            _Title.SetTitle(szTitle, nColorID, nGTopColorId, nGBottomColor, nOutLineColor, nTitleOutlineAlpha);
        }
    }

    public void SetVisable(bool bVisable)
    {
        gameObject.SetActive(bVisable);
    }

    public void UpdatePosition(Vector3 anchoredPosition)
    {
        // Sets localPosition relative to the parent, whatever the parameter's name says; SetPos
        // forwards here.
        transform.localPosition = anchoredPosition;
    }

    public void SetHonorVisible(bool bVisible)
    {
        if (_HonorTitle != null)
        {
            _HonorTitle.SetHonorVisible(bVisible);
        }
    }

    public void SetHonorTitle(string szHonorTitle, string szHonorColor)
    {
        if (_HonorTitle != null)
        {
            _HonorTitle.SetHonorTitle(szHonorTitle, szHonorColor);
            // Null or empty honour text hides the honour line.
            SetHonorVisible(!string.IsNullOrEmpty(szHonorTitle));
        }
    }

    // Members Npc calls: the bubble over the name, shown for its duration.
    public UIBubbleText _Bubble;
    public Transform TitleTransform
    {
        // Falls back to the head's own transform when no title widget is assigned, so callers
        // still get a transform.
        get { return _Title != null ? _Title.transform : transform; }
    }
    public void SetText(string szText)
    {
        SetName(szText);
    }
    public void SetNameColorDynamicId(int nColorID)
    {
        SetNameColor(nColorID);
    }
    public void UpdateTitle()
    {
    }
    public void BubbleText(string szContent, int nDuration)
    {
        _Bubble._BubbleText.text = szContent;
        // nDuration counts seconds of game time: with Time.time at 10 and nDuration 3, the bubble
        // hides on the first frame at or after 13.
        _Bubble._BubbleHideTime = Time.time + nDuration;
        _Bubble.gameObject.SetActive(true);
    }
    private void Update()
    {
        // A second BubbleText before expiry replaces the hide time, so the newest message gets its
        // full duration.
        if (_Bubble.gameObject.activeSelf && Time.time >= _Bubble._BubbleHideTime)
        {
            _Bubble.gameObject.SetActive(false);
        }
    }
    public void SetPos(Vector3 vPos)
    {
        UpdatePosition(vPos);
    }
}
