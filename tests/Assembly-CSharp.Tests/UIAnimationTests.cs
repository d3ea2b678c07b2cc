using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

/// <summary>
/// The UI's animations: tween sequences, reveals, value and loop animations and the slide-out panel,
/// played frame by frame by the player loop (30 frames a second). The UI of each test is built by
/// Lua/UIAnimation.lua.
/// </summary>
public class UIAnimationTests : UITest
{
	public UIAnimationTests() : base("UIAnimation", "UIA")
	{
	}

	/// <summary>Sets a serialized field, as the Inspector does.</summary>
	static void Serialized(object component, string field, object value)
	{
		component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(component, value);
	}

	[Fact]
	public void SequencePlaysItsStepsInOrderAndEndsAsSet()
	{
		object[] made = Lua("return UIA.Sequence()");
		Transform a = ((GameObject)made[0]).transform, b = ((GameObject)made[1]).transform;

		Player.RunFrames(9);
		// The move and the joined scale run together.
		Assert.InRange(a.localPosition.x, 20f, 95f);
		Assert.Equal(a.localPosition.x / 100f, a.localScale.x - 1f, 3);
		Assert.Equal(0f, a.localPosition.y);
		Player.RunFrames(12);
		// In the interval: the first steps are done, the last not begun.
		Assert.Equal(new Vector3(100f, 0f, 0f), a.localPosition);
		Assert.Equal(2f, a.localScale.x);
		Assert.True(a.gameObject.activeSelf);
		Player.RunFrames(15);
		Assert.InRange(a.localPosition.y, 1f, 99f);
		Player.RunFrames(10);
		Assert.Equal(new Vector3(100f, 100f, 0f), a.localPosition);
		Assert.False(a.gameObject.activeSelf);

		// B rose after its delay and came back where it started when its sequence ended.
		Assert.Equal(Vector3.zero, b.localPosition);
	}

	[Fact]
	public void ItemsAppearInTurnAndAwardsFlyToTheirTarget()
	{
		object[] grid = Lua("return UIA.Grid()");
		GameObject gridGo = (GameObject)grid[0];
		Transform[] slots = { (Transform)grid[1], (Transform)grid[2], (Transform)grid[3] };
		Func<string> shown = () => string.Join(",", Array.ConvertAll(slots, s => s.localScale.x.ToString()));
		Assert.Equal("0,0,0", shown());
		Player.RunFrames(8);
		Assert.Equal("1,0,0", shown());
		Player.RunFrames(3);
		Assert.Equal("1,1,0", shown());
		Player.RunFrames(3);
		Assert.Equal("1,1,1", shown());
		Assert.True(gridGo.activeSelf);
		Player.RunFrames(3);
		Assert.False(gridGo.activeSelf);
		Lua("UIA.Destroy()");

		object[] items = Lua("return UIA.ScrollView()");
		Transform first = ((GameObject)items[0]).transform, last = ((GameObject)items[2]).transform;
		Assert.Equal(new Vector3(-100f, 50f, 0f), first.localPosition);
		Assert.Equal(0f, first.GetComponent<CanvasGroup>().alpha);
		Player.RunFrames(13);
		// The first is in place while the last waits its turn.
		Assert.Equal(new Vector3(0f, 50f, 0f), first.localPosition);
		Assert.Equal(1f, first.GetComponent<CanvasGroup>().alpha);
		Assert.Equal(new Vector3(-100f, -50f, 0f), last.localPosition);
		Assert.Equal(0f, last.GetComponent<CanvasGroup>().alpha);
		Player.RunFrames(13);
		Assert.Equal(new Vector3(0f, -50f, 0f), last.localPosition);
		Assert.Equal(1f, last.GetComponent<CanvasGroup>().alpha);
		Lua("UIA.Destroy()");

		object[] fly = Lua("return UIA.AwardFly()");
		UIAwardTipsFly tips = (UIAwardTipsFly)fly[0];
		Transform bag = (Transform)fly[1];
		Serialized(tips, "endPos", bag);
		Serialized(tips, "endScale", 0.5f);
		Serialized(tips, "stayTime", 0.2f);
		Serialized(tips, "gapMoveTime", 0.3f);
		Serialized(tips, "totalTime", 0.5f);
		Lua("UIA.Fly()");
		Transform award = tips.transform.GetChild(0), second = tips.transform.GetChild(1);
		Player.Frame();
		Vector3 secondStart = second.position;
		Player.RunFrames(11);
		// After the stay, the first award is on its way; the second leaves a gap later.
		Assert.NotEqual(bag.position, award.position);
		Assert.Equal(secondStart, second.position);
		Player.RunFrames(12);
		Assert.Equal(bag.position, award.position);
		Assert.Equal(new Vector3(0.5f, 0.5f, 1f), award.localScale);
		Assert.NotEqual(bag.position, second.position);
		Assert.False((bool)Lua("return UIA.flown")[0]);
		Player.RunFrames(10);
		Assert.Equal(bag.position, second.position);
		Assert.True((bool)Lua("return UIA.flown")[0]);
	}

	[Fact]
	public void NumberAndFillReachTheirTargetsAndTheDialFollows()
	{
		object[] made = Lua("return UIA.Values()");
		Text number = (Text)made[0];
		UIProgressTweenAnimation progress = (UIProgressTweenAnimation)made[1];
		Transform dial = (Transform)made[2];
		Image bar = progress.image;

		Assert.Equal("0", number.text);
		Player.RunFrames(15);
		long half = long.Parse(number.text);
		Assert.InRange(half, 1000000000L, 9999999999L);
		// The fill waits its delay, then grows; the dial has turned with it.
		Assert.False(progress.IsDone());
		Assert.InRange(bar.fillAmount, 0.1f, 0.74f);
		Assert.Equal(360f - 360f * bar.fillAmount, dial.localEulerAngles.z, 1);
		Player.RunFrames(10);
		Assert.True(progress.IsDone());
		Assert.Equal(0.75f, bar.fillAmount);
		Assert.Equal(90f, dial.localEulerAngles.z, 1);
		Assert.False((bool)Lua("return UIA.rolled")[0]);
		Player.RunFrames(6);
		Assert.Equal("10000000000", number.text);
		Assert.True((bool)Lua("return UIA.rolled")[0]);
	}

	[Fact]
	public void LoopsAdvanceWithTimeAndStopWhenDisabled()
	{
		object[] made = Lua("return UIA.Loops()");
		AutoRotation wheel = (AutoRotation)made[0];
		UIShakeEffect shake = (UIShakeEffect)made[1];
		Transform icon = (Transform)made[2];
		CanvasGroup group = (CanvasGroup)made[3];
		Image sheet = (Image)made[4];
		Material shared = sheet.material;
		SpriteAnimationLoop frames = (SpriteAnimationLoop)made[5];
		Sprite[] sprites = { new Sprite(), new Sprite(), new Sprite() };
		frames._Sprites = new List<Sprite>(sprites);
		frames.gameObject.SetActive(true);
		SpriteRenderer render = frames.GetComponent<SpriteRenderer>();
		Vector3 rest = icon.localPosition;

		Player.Frame();
		// No material set: its own copy of the default UI material shows a quarter of the texture, the top left frame first.
		Assert.NotSame(shared, sheet.material);
		Assert.Equal(new Vector2(0.5f, 0.5f), sheet.material.mainTextureScale);
		Player.RunFrames(14);
		Assert.Equal(45f, wheel.transform.localEulerAngles.z, 1);
		Assert.NotEqual(rest, icon.localPosition);
		Assert.Equal(0.5f, group.alpha, 1);
		// 0.5s at 5 frames a second: the third frame, bottom left.
		Assert.Equal(new Vector2(0f, 0f), sheet.material.mainTextureOffset);
		// A sprite every 0.2s, from the first; after the third, the first again.
		Assert.Same(sprites[1], render.sprite);
		Player.RunFrames(5);
		Assert.Same(sprites[2], render.sprite);
		Player.RunFrames(7);
		Assert.Same(sprites[0], render.sprite);

		wheel.gameObject.SetActive(false);
		shake.gameObject.SetActive(false);
		group.gameObject.SetActive(false);
		sheet.gameObject.SetActive(false);
		frames.gameObject.SetActive(false);
		Vector3 angles = wheel.transform.localEulerAngles;
		Vector2 offset = sheet.material.mainTextureOffset;
		float alpha = group.alpha;
		Player.Frame();
		// The shake comes to rest when it is disabled.
		Assert.Equal(rest, icon.localPosition);
		Player.RunFrames(10);
		Assert.Equal(angles, wheel.transform.localEulerAngles);
		Assert.Equal(rest, icon.localPosition);
		Assert.Equal(alpha, group.alpha);
		Assert.Equal(offset, sheet.material.mainTextureOffset);
		Assert.Same(sprites[0], render.sprite);
	}

	[Fact]
	public void PanelSlidesOutAndBackOnItsButtonsAndTheBadgeShowsAfterItsDelay()
	{
		object[] made = Lua("return UIA.Panel()");
		Transform frame = (Transform)made[0];
		GameObject hide = (GameObject)made[1], show = (GameObject)made[2], badge = (GameObject)made[3];
		Vector3 shown = frame.localPosition;
		Assert.False(badge.activeSelf);

		Player.Frame();
		Assert.False(show.activeSelf);
		// The hide button at screen (640, 560): the frame slides left by its width, 1000 a second.
		Press(new Vector2(640, 560));
		Assert.True(show.activeSelf);
		Assert.False(hide.activeSelf);
		Player.RunFrames(3);
		Assert.InRange(frame.localPosition.x, shown.x - 199f, shown.x - 1f);
		Player.RunFrames(4);
		Assert.Equal(shown - new Vector3(200f, 0f, 0f), frame.localPosition);
		Assert.False(badge.activeSelf);
		Player.RunFrames(10);
		Assert.True(badge.activeSelf);

		Press(new Vector2(640, 160));
		Player.RunFrames(6);
		Assert.Equal(shown, frame.localPosition);
		Assert.True(hide.activeSelf);
	}

	[Fact]
	public void GuideMaskGrowsToItsRadiusThenOpens()
	{
		UIGuideMaskEffect mask = (UIGuideMaskEffect)Lua("return UIA.GuideMask()")[0];
		// From nothing to 0.31 in about two seconds, the front shown meanwhile.
		Player.RunFrames(30);
		Assert.InRange(mask.transform.localScale.x, 0.1f, 0.2f);
		Assert.True(mask.frontImg.gameObject.activeSelf);
		Player.RunFrames(35);
		Assert.Equal(6.66f, mask.transform.localScale.x);
		Assert.False(mask.frontImg.gameObject.activeSelf);
	}
}
