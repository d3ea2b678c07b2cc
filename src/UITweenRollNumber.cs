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
	}
}
