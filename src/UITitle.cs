/*
 * Shows a text title whose colours come from colour ids, and loops a sprite animation on a
 * SpriteRenderer using frames taken from a SkillAsset. Frames are taken when the component is
 * enabled or a new asset is set. They are given back when it is disabled, the asset is replaced or
 * it is destroyed. A non-null CurFrames marks that frames are held, and Update steps through them
 * at the asset's interval.
 */
using MagicaCloth2;
using UnityEngine;
using UnityEngine.UI;
using XLua;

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

	public void SetTitle(string szTitle, int nColorID, int nGTopColorId, int nGBottomColor, int nOutLineColor, int nTitleOutlineAlpha)
	{
		_Title.text = szTitle;
		_Title.color = InGameColor.GetColor(nColorID);
		// Colour id 0 is no gradient.
		bool gradient = nGTopColorId > 0 && nGBottomColor > 0;
		if (_TitleGradient != null)
		{
			_TitleGradient.enabled = gradient;
			if (gradient)
			{
				_TitleGradient.topColor = InGameColor.GetColor(nGTopColorId);
				_TitleGradient.bottomColor = InGameColor.GetColor(nGBottomColor);
			}
		}
		if (_TitleOutline != null)
		{
			Color outline = InGameColor.GetColor(nOutLineColor);
			// The 0 to 255 alpha replaces the colour's own alpha, scaled to 0 to 1; for example
			// 128 gives about 0.502.
			outline.a = nTitleOutlineAlpha / 255f;
			_TitleOutline.effectColor = outline;
		}
		// A null or empty title hides the text object, which also makes GetOffset return 0.
		SetTitleVisible(!string.IsNullOrEmpty(szTitle));
	}

	public virtual float GetOffset()
	{
		return _Title.gameObject.activeSelf ? fTitleOffset : 0f;
	}

	public void ClearTitle()
	{
		_Title.text = "";
		SetTitleVisible(false);
	}

	public void SetTitleOutlineVisible(bool bVisible)
	{
		if (_TitleOutline != null)
			_TitleOutline.enabled = bVisible;
	}

	public void SetTitleVisible(bool bVisible)
	{
		_Title.gameObject.SetActive(bVisible);
	}

	private void UpdateSprite(int i)
	{
		if (Render != null && CurFrames != null && CurFrames.Length > 0)
			Render.sprite = CurFrames[i % CurFrames.Length];
	}

	public void ClearTitleBGEffect()
	{
		clearFrames();
		clearSprite();
		Asset = null;
	}

	public void SetTitleBGEffectVisable(bool bVisable)
	{
		if (Render != null)
			Render.enabled = bVisable;
	}

	public void SetAsset(SkillAsset asset)
	{
		// Frames are released before Asset changes, so the release goes to the asset they came
		// from.
		clearFrames();
		Asset = asset;
		UpdateFrames();
	}

	private void Awake()
	{
		// Any sprite already on the renderer is cleared, so nothing shows until frames are loaded.
		clearSprite();
	}

	private void OnEnable()
	{
		UpdateFrames();
	}

	private void OnDisable()
	{
		// Asset is kept, so the next OnEnable takes its frames again.
		clearFrames();
	}

	private void OnDestroy()
	{
		ClearTitleBGEffect();
	}

	private void UpdateFrames()
	{
		// The CurFrames check stops frames from being taken twice without a release.
		if (Asset == null || CurFrames != null)
			return;
		CurFrames = Asset.GetSprites(0);
		Interval = Asset.Interval;
		frame = 0;
		_IntervalDelta = 0f;
		UpdateSprite(frame);
	}

	private void clearFrames()
	{
		// The asset counts its users: give back the frames taken.
		if (Asset != null && CurFrames != null)
			Asset.Release(0);
		CurFrames = null;
	}

	private void clearSprite()
	{
		if (Render != null)
			Render.sprite = null;
	}

	private void Update()
	{
		// A zero or negative interval stops the animation, which also keeps the while loop below
		// from never ending.
		if (CurFrames == null || CurFrames.Length == 0 || Interval <= 0f)
			return;
		_IntervalDelta += Time.deltaTime;
		// A long frame can skip several sprites; for example Interval 0.1 and a delta of 0.35
		// advance 3 frames and leave 0.05.
		while (_IntervalDelta >= Interval)
		{
			_IntervalDelta -= Interval;
			frame = (frame + 1) % CurFrames.Length;
		}
		UpdateSprite(frame);
	}
}
