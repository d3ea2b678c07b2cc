using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using XLua;

public class UITweenRollNumber : MonoBehaviour
{
	public long start;

	public long end;

	public float animationTime;

	public AnimationCurve curv;

	public Text textValue;

	/// <summary>
	/// onFinish is an optional Lua callback; long allows values beyond int range.
	/// </summary>
	public void Play(long start, long end, LuaFunction onFinish = null)
	{
		this.start = start;
		this.end = end;
		this.DOKill();
		textValue.text = start.ToString();
		// The tween runs a fraction from 0 to 1, so numbers past a float's precision still end exactly on end.
		DOTween.To(() => 0f, t => textValue.text = (start + (long)((end - start) * (double)t)).ToString(), 1f, animationTime)
			.SetEase(curv).SetTarget(this).OnComplete(() =>
			{
				textValue.text = end.ToString();
				if (onFinish != null)
				{
					onFinish.Call();
				}
			});
	}
}
