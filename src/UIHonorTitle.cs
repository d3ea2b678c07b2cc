/*
 * Shows a player's honor title beside their name and is exposed to Lua. Init parents and hides the
 * object and lays out both texts; SetHonorTitle changes text and color only when the title differs
 * and then repositions it once. Colors for text, outline and glow come from InGameColor by ID, and
 * the outline follows the component's enabled state.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using XLua;
using DG.Tweening;


[LuaCallCSharp]
public class UIHonorTitle : MonoBehaviour
{
    [SerializeField]
    private Text _HonorTitle;
    [SerializeField]
    private Text playerName;
    [SerializeField] 
    private Shadow FontOutline;

    [SerializeField] 
    private Image Glow;
    private bool _FixLocTerm = false;

    public void Init(Transform parent)
    {
        if (parent != null)
        {
            this.transform.SetParent(parent);
            SetHonorVisible(false);
            AdjustPosition();
        }
    }

    public void SetHonorTitle(string szHonorTitle, string szHonorColor)
    {
        // An unchanged title skips the color update too, so recoloring alone must go through
        // SetColor.
        if (szHonorTitle != _HonorTitle.text)
        {
            _HonorTitle.text = szHonorTitle;
            // szHonorColor must be an integer string; Convert.ToInt32 throws FormatException on
            // other text and returns 0 for null.
            SetColor(Convert.ToInt32(szHonorColor));
            _FixLocTerm = false;
            AdjustLocalize();
        }
    }

    public void SetOutlineVisible(bool bVisable)
    {
        FontOutline.enabled = bVisable;
    }

    public void SetColor(int nColorID)
    {
        _HonorTitle.color = InGameColor.GetColor(nColorID);
        playerName.color = InGameColor.GetColor(nColorID);
    }

    public void SetFontOutlineColor(int nColorID)
    {
        FontOutline.effectColor = InGameColor.GetColor(nColorID);
    }

    public void SetGlowColor(int nColorID)
    {
        Glow.color = InGameColor.GetColor(nColorID);
    }

 
    public void SetHonorVisible(bool bVisible)
    {
        gameObject.SetActive(bVisible);
    }
    public void AdjustPosition()
    {
        RectTransform tTrans = _HonorTitle.GetComponent<RectTransform>();
        // The title is offset by half its height and the name by half its width plus that; with a
        // title height of 40 and a name width of 100 they sit at x 20 and x 70.
        tTrans.localPosition = new Vector3(0.5f * tTrans.rect.height, 0, 0);

        RectTransform tNameTrans = playerName.GetComponent<RectTransform>();
        tNameTrans.localPosition = new Vector3(0.5f * tNameTrans.rect.width + 0.5f * tTrans.rect.height, 0, 0);
    }

    void OnEnable()
    {
        SetOutlineVisible(true);
    }
    void OnDisable()
    {
        SetOutlineVisible(false);
    }

    private void AdjustLocalize()
    {
        if (!_FixLocTerm)
        {
            // SetHonorTitle clears the flag, so this repositioning runs once per title change.
            _FixLocTerm = true;
            RectTransform tTrans = _HonorTitle.GetComponent<RectTransform>();
            tTrans.localPosition = new Vector3(0.5f * tTrans.rect.height, 0, 0);
        }
    }
}
