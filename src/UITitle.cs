using MagicaCloth2;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// XLua generates a Lua binding for this type, so Lua scripts call these members by name; renaming
/// them breaks those scripts.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class UITitle : MonoBehaviour
{
	public Text _Title;

	public Shadow _TitleOutline;

	public UIGradient _TitleGradient;

	public float fTitleOffset;

	private Sprite[] CurFrames;

	public SpriteRenderer Render;

	private float Interval;

	public SkillAsset Asset;

	private float _IntervalDelta;

	public int frame;

	/// <summary>
	/// Colours arrive as integer IDs, not Color values, and the outline alpha is a separate integer
	/// argument.
	/// </summary>
	public void SetTitle(string szTitle, int nColorID, int nGTopColorId, int nGBottomColor, int nOutLineColor, int nTitleOutlineAlpha)
	{
	}

	public virtual float GetOffset()
	{
		return default(float);
	}

	public void ClearTitle()
	{
	}

	public void SetTitleOutlineVisible(bool bVisible)
	{
	}

	public void SetTitleVisible(bool bVisible)
	{
	}

	private void UpdateSprite(int i)
	{
	}

	public void ClearTitleBGEffect()
	{
	}

	public void SetTitleBGEffectVisable(bool bVisable)
	{
	}

	public void SetAsset(SkillAsset asset)
	{
	}

	private void Awake()
	{
	}

	private void OnEnable()
	{
	}

	private void OnDisable()
	{
	}

	private void OnDestroy()
	{
	}

	private void UpdateFrames()
	{
	}

	private void clearFrames()
	{
	}

	private void clearSprite()
	{
	}

	private void Update()
	{
	}
}
