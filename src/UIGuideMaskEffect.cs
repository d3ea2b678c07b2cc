/*
 * Plays a guide mask opening: each frame Update grows this object's scale from m_MinScale until it
 * reaches scaleRadio, then hides frontImg and jumps to a fixed large scale. Awake sets the colors,
 * the target and the per-frame step; bFinish, reset on enable and disable, stops the growth once
 * set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;
using UnityEngine.Rendering;
using UnityEngine.Events;


public class UIGuideMaskEffect : MonoBehaviour
{
    public UnityEngine.UI.Image backImg;//控制透明度
    public UnityEngine.UI.Image frontImg;//控制透明度
    public UnityEngine.UI.Image circleImg;//控制缩放动画
    public float AnimationTime = 0.0f;
    public float m_fScaleSpeed = 0.0f;
    public float m_fAlphaSpeed = 0.0f;
    public Vector3 m_MaxScale = new Vector3(2, 2, 1);//最大的缩放
    public float m_MinScale = 0.0f;
    private Vector3 targetScale;//动画播放终点的缩放值

    public Color initMaskColor;//初始化颜色
    public Color targetMaskColor;
    public float scaleRadio;
    bool bFinish;

    void Awake()
    {
        //初始化配置数据
        initMaskColor = new Color(0, 0, 0);
        targetMaskColor = new Color(0, 0, 0, 0.969f);
        scaleRadio = 0.31f;

        backImg.color = new Color(initMaskColor.r, initMaskColor.r, initMaskColor.r, 0.001f);//改成接近0 会黑屏
        targetScale = new Vector3(scaleRadio, scaleRadio, 1);
        float animationSpeed = (1.0f) / 4;
        // The step is computed once from the Awake frame's deltaTime and stays fixed; at a
        // deltaTime of 0.02 it is 2 * 0.02 * 0.25 * 0.31 = 0.0031, so about 100 frames pass before
        // the scale reaches 0.31.
        m_fScaleSpeed = 2 * Time.deltaTime * animationSpeed * targetScale.x;//缩放速度
        // The grow starts from the smallest scale and ends at targetScale.
        this.transform.localScale = new Vector3(m_MinScale, m_MinScale, 1);
    }
    
    void OnEnable()
    {
        bFinish = false;
    }

    void OnDisable()
    {
        bFinish = false;
    }
    void Update()
    {
        if (!bFinish)
        {

            this.transform.localScale += new Vector3(m_fScaleSpeed, m_fScaleSpeed, 0);
            if (this.transform.localScale.x >= scaleRadio)
            {
                // Setting the flag first makes every later Update skip the growth, so the final
                // scale set below is kept.
                bFinish = true;
                frontImg.gameObject.SetActive(false);
                this.transform.localScale = new Vector3(6.66f, 6.66f, 1);
            }
        }
    }
}
