/*
 * Polls a Button's interactable flag every frame. When the flag turns false, all child Text
 * colours and Outline effect colours are tweened to textColor and outlineColor. When it turns true
 * again, they are tweened back to the colours captured in Start.
 */
using DG.Tweening;
using XLua;
using UnityEngine;
using UnityEngine.UI;

public class OnButtonDisable : MonoBehaviour
{
    //总脚本的全局变量
    private Button m_btn;
    private Text[] m_textList;
    private Outline[] m_outlineList;
    /// <summary>
    /// Start sets it opposite to the button's state, so the first Update applies the state the button
    /// starts in, interactable or not.
    /// </summary>
    private bool bInteractable;
    private Color[] normalTextColor;
    public Color textColor;
    private Color[] normalOutlineColor;
    public Color outlineColor;

    void Start()
    {
        Button btn = GetComponent<Button>();
        if (btn != null)
        {
            m_btn = btn;
        }

        // The single lookup only checks that one exists. The list then gathers all of them,
        // including inactive ones and this object's own.
        Text text = GetComponentInChildren<Text>(includeInactive: true);
        if (text != null)
        {
            m_textList = GetComponentsInChildren<Text>(includeInactive: true);
            var count = m_textList.Length;
            // Each Text returns to its own normal colour when re-enabled.
            normalTextColor = new Color[count];
            for (int i = 0; i < count; i++)
                normalTextColor[i] = m_textList[i].color;
        }

        Outline outline = GetComponentInChildren<Outline>(includeInactive: true);
        if (outline != null)
        {
            m_outlineList = GetComponentsInChildren<Outline>(includeInactive: true);
            var count = m_outlineList.Length;
            normalOutlineColor = new Color[count];
            for (int i = 0; i < count; i++)
                normalOutlineColor[i] = m_outlineList[i].effectColor;
        }

        // Without a Button, Update never does anything.
        if (m_btn != null)
            bInteractable = !m_btn.interactable;
    }

    void Update()
    {
        if (m_btn != null)
        {
            // Tweens start only when the flag changes, not every frame.
            if (bInteractable != m_btn.interactable)
            {
                bInteractable = m_btn.interactable;
                if (m_textList != null)
                {
                    var count = m_textList.Length;
                    if (!bInteractable)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            // Stops any colour tween still running on this Text so that it cannot
                            // override the new one.
                            m_textList[i].DOKill();
                            // Fades to the inspector colour over 0.2 seconds.
                            m_textList[i].DOColor(new Color(textColor.r, textColor.g, textColor.b, textColor.a), 0.2f);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < count; i++)
                        {
                            m_textList[i].DOKill();
                            // normalTextColor was filled from this same array, so the indexes line
                            // up.
                            m_textList[i].DOColor(normalTextColor[i], 0.2f);
                        }
                    }
                }

                if (m_outlineList != null)
                {
                    var count = m_outlineList.Length;
                    if (!bInteractable)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            m_outlineList[i].DOKill();
                            m_outlineList[i].DOColor(
                                new Color(outlineColor.r, outlineColor.g, outlineColor.b, outlineColor.a), 0.2f);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < count; i++)
                        {
                            m_outlineList[i].DOKill();
                            m_outlineList[i].DOColor(normalOutlineColor[i], 0.2f);
                        }
                    }
                }
            }
        }
    }
}
