using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Awake runs even while this component is disabled, as long as its GameObject is active, and
/// before other scripts' Start.
/// </summary>
public class UESHead : MonoBehaviour
{
    public UITongTitle _TongTitle;
    public UIHonorTitle _HonorTitle;
    public UITitle _Title;
    public Text _Name;
    /// <summary>
    /// Typed as Shadow so either a Shadow or an Outline fits, since Outline derives from Shadow.
    /// </summary>
    public Shadow _NameOutline;
    protected float fNameOffset;
    private RectTransform rectTransform;

    private void Awake()
    {
    }

    public void SetName(string szName)
    {
    }

    public void SetNameOutlineVisible(bool bVisable)
    {
    }

    public void SetNameVisible(bool bVisible)
    {
    }

    public void SetNameColor(int nColorID)
    {
    }

    public void SetNameColor(Color color)
    {
    }

    public void SetTongTitle(string szTongTitle)
    {
    }

    public float GetOffset()
    {
        return 0;
    }

    public void SetTongVisible(bool bVisible)
    {
    }

    public void ClearTitle()
    {
    }

    public void ClearTitleBGEffect()
    {
    }

    public void SetTitleBGEffect(SkillAsset asset)
    {
    }

    public void SetTitle(string szTitle, int nColorID, int nGTopColorId, int nGBottomColor, int nOutLineColor, int nTitleOutlineAlpha)
    {
    }

    public void SetVisable(bool bVisable)
    {
    }

    public void UpdatePosition(Vector3 anchoredPosition)
    {
    }

    public void SetHonorVisible(bool bVisible)
    {
    }

    public void SetHonorTitle(string szHonorTitle, string szHonorColor)
    {
    }

    // Members Npc calls; the head's visuals come with the overhead UI's own issue.
    public string m_szBubbleText;
    public float m_fBubbleHideTime;
    public Transform TitleTransform
    {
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
        m_szBubbleText = szContent;
        m_fBubbleHideTime = Time.time + nDuration;
    }
    public void SetPos(Vector3 vPos)
    {
        UpdatePosition(vPos);
    }
}
