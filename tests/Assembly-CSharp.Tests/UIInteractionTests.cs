using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

/// <summary>
/// The UI's interaction: the pointer set on the Input stand-in reaches the game's UI components and Lua
/// through the EventSystem, frame by frame. The UI of each test is built by Lua/UIInteraction.lua.
/// </summary>
public class UIInteractionTests : UITest
{
	public UIInteractionTests() : base("UIInteraction", "UIT")
	{
	}

	static GameObject Child(GameObject parent, string name, Vector2 position, Vector2 size)
	{
		GameObject go = new GameObject(name, typeof(RectTransform));
		RectTransform rt = (RectTransform)go.transform;
		rt.SetParent(parent.transform, false);
		rt.sizeDelta = size;
		rt.anchoredPosition = position;
		return go;
	}

	static string Take()
	{
		return Lua<string>("UIT.Take()");
	}

	[Fact]
	public void PointerEventsReachLuaWithTheirParameter()
	{
		LuaModule.luaEnv.DoString("UIT.PointerEvents()");
		Input.SetMouse(new Vector2(440, 360), true);
		Player.RunFrames(3);
		Input.SetMouse(new Vector2(440, 360), false);
		Player.Frame();
		Assert.Equal("down:A:seven press:A press:A press:A up:A click:A:seven", Take());

		// A drag from A onto B: B is entered, gets the drop, and the drag ends on A without a click.
		Press(new Vector2(440, 360), new Vector2(460, 360), new Vector2(840, 360));
		Assert.Equal("down:A:seven press:A begindrag:A press:A enter:B press:A up:A drop:B:bee:A enddrag:A", Take());

		// The cover passes its click to C beneath it; the button's click reaches Lua through UIHelper.
		Press(new Vector2(640, 160));
		Press(new Vector2(640, 560));
		Assert.Equal("click:C button:Button", Take());
	}

	[Fact]
	public void LongPressCallsLuaRepeatedlyUntilReleased()
	{
		LuaModule.luaEnv.DoString("UIT.LongPress()");
		Input.SetMouse(new Vector2(640, 360), true);
		Player.RunFrames(15);
		Assert.Equal(0L, Lua<long>("UIT.loops"));
		Player.RunFrames(15);
		Input.SetMouse(new Vector2(640, 360), false);
		Player.Frame();
		// Calls from 0.6s on, every 0.1s, over the second held.
		long held = Lua<long>("UIT.loops");
		Assert.InRange(held, 4L, 5L);
		Player.RunFrames(15);
		Assert.Equal(held, Lua<long>("UIT.loops"));
	}

	[Fact]
	public void DragMovesTheTargetBetweenContainersAndLuaTakesTheDrop()
	{
		LuaModule.luaEnv.DoString("UIT.Drag(true)");
		RectTransform item = Lua<RectTransform>("UIT.item");

		// Outside every container the target stays; at the edge of B (scaled by half: 850 to 950) it
		// comes out onto the canvas and moves; the drop there puts it in B.
		Input.SetMouse(new Vector2(300, 360), true);
		Player.Frame();
		Input.SetMouse(new Vector2(640, 600), true);
		Player.Frame();
		Assert.Equal("ContainerA", item.parent.name);
		Assert.Equal(Vector3.zero, item.localPosition);
		Input.SetMouse(new Vector2(940, 360), true);
		Player.Frame();
		Assert.Equal("Drag", item.parent.name);
		Assert.NotEqual(new Vector3(300, 360, 0), item.position);
		Press(new Vector2(940, 360));
		Assert.Equal("begin:ContainerA end:ContainerB", Take());
		Assert.Equal(new Vector3(900, 360, 0), item.position);

		// Dropped outside, it goes back to A.
		Press(new Vector2(900, 360), new Vector2(640, 600));
		Assert.Equal("begin:ContainerB end:ContainerA", Take());
		Assert.Equal(new Vector3(300, 360, 0), item.position);
	}

	[Fact]
	public void ButtonsAndTogglesShowTheirStates()
	{
		LuaModule.luaEnv.DoString("UIT.States()");
		GameObject canvas = Lua<GameObject>("UIT.canvas");
		Color yellow = new Color(1f, 0.9f, 0f);
		for (int i = 1; i <= 2; i++)
		{
			ButtonGroupTransition transition = Lua<Toggle>("UIT.toggles[" + i + "].toggle").gameObject.AddComponent<ButtonGroupTransition>();
			transition.text = new[] { new ButtonGroupTransition.TextGroup { text = Lua<Text>("UIT.toggles[" + i + "].label"), FontNormalColor = Color.white, FontSelectedColor = yellow } };
		}
		Lua<Slider>("UIT.slider").GetComponent<SliderToText>().valueToText = new[] { "low", "mid", "high" };

		// A button made non-interactable before its first frame, with two texts of their own colours.
		GameObject buttonGo = Child(canvas, "Disabled", new Vector2(300, -200), new Vector2(100, 50));
		Image buttonImage = buttonGo.AddComponent<Image>();
		Button button = buttonGo.AddComponent<Button>();
		Text red = Child(buttonGo, "Red", Vector2.zero, new Vector2(50, 20)).AddComponent<Text>();
		red.color = new Color(1f, 0f, 0f);
		Text green = Child(buttonGo, "Green", Vector2.zero, new Vector2(50, 20)).AddComponent<Text>();
		green.color = new Color(0f, 1f, 0f);
		Outline outline = green.gameObject.AddComponent<Outline>();
		outline.effectColor = new Color(0f, 0f, 1f);
		OnButtonDisable disable = buttonGo.AddComponent<OnButtonDisable>();
		disable.textColor = new Color(0.5f, 0.5f, 0.5f);
		disable.outlineColor = Color.black;
		button.interactable = false;

		// Click effects: particles in a panel at screen (340,160), and one for any click on the canvas.
		GameObject panel = Child(canvas, "EffectPanel", new Vector2(-300, -200), new Vector2(100, 100));
		panel.AddComponent<Image>();
		ParticleSystem particle = Child(panel, "Particle", Vector2.zero, Vector2.zero).AddComponent<ParticleSystem>();
		panel.AddComponent<UIClickEffect>().Particles = new List<ParticleSystem> { particle };
		canvas.AddComponent<ScreenClickEffect>().parent = canvas.transform;
		Assert.True(Player.RunUntil(() => ResourceGlobal._ClickMapEffect != null));

		Player.RunFrames(8);
		Assert.Equal(new[] { disable.textColor, disable.textColor }, new[] { red.color, green.color });
		Assert.Equal(Color.black, outline.effectColor);
		Assert.Equal("low", Lua<Text>("UIT.sliderText").text);

		// The second tab's click turns the first off; each follows its toggle.
		Press(new Vector2(540, 560));
		Assert.Equal(new[] { Color.white, yellow }, new[] { Lua<Text>("UIT.toggles[1].label").color, Lua<Text>("UIT.toggles[2].label").color });
		Assert.Equal(new[] { false, true, true, false }, new[] { "1].on", "1].off", "2].on", "2].off" }.Select(e => Lua<GameObject>("UIT.toggles[" + e).activeSelf).ToArray());

		// The slider, pressed near its right end (it spans 490 to 790), then dragged to its middle.
		Press(new Vector2(780, 360));
		Assert.Equal("high", Lua<Text>("UIT.sliderText").text);
		Press(new Vector2(780, 360), new Vector2(640, 360));
		Assert.Equal("mid", Lua<Text>("UIT.sliderText").text);

		// Held, the buttons shrink to 0.8 and grow to 1.2; released, they return.
		Input.SetMouse(new Vector2(940, 560), true);
		Player.RunFrames(6);
		Assert.Equal(new Vector3(0.8f, 0.8f, 0.8f), Lua<Transform>("UIT.shrink").localScale);
		Input.SetMouse(new Vector2(940, 560), false);
		Player.RunFrames(6);
		Assert.Equal(Vector3.one, Lua<Transform>("UIT.shrink").localScale);
		Input.SetMouse(new Vector2(940, 460), true);
		Player.RunFrames(6);
		Assert.Equal(new Vector3(1.2f, 1.2f, 1.2f), Lua<Transform>("UIT.grow").localScale);
		Input.SetMouse(new Vector2(940, 460), false);
		Player.RunFrames(6);
		Assert.Equal(Vector3.one, Lua<Transform>("UIT.grow").localScale);

		// The effects show where the click landed.
		Press(new Vector2(330, 150));
		Assert.True(particle.isPlaying);
		Assert.Equal(new Vector3(330, 150, 0), particle.transform.position);
		Transform screenEffect = canvas.transform.Find(ResourceGlobal._ClickMapEffect.name + "(Clone)");
		Assert.True(screenEffect.gameObject.activeSelf);
		Assert.Equal(new Vector3(330, 150, 0), screenEffect.position);

		// Interactable again, each text and outline returns to its own colour.
		button.interactable = true;
		Player.RunFrames(8);
		Assert.Equal(new[] { new Color(1f, 0f, 0f), new Color(0f, 1f, 0f) }, new[] { red.color, green.color });
		Assert.Equal(new Color(0f, 0f, 1f), outline.effectColor);

		// Disabled through UIHelper, the button greys and takes no click; enabled, it clicks again.
		int clicks = 0;
		UIHelper.RegisterButtonClickEvent(button, b => clicks++);
		UIHelper.SetButtonEnable(button, false);
		Assert.Equal("Shader Graphs/UIGrayScale", buttonImage.material.shader.name);
		Press(new Vector2(940, 160));
		Assert.Equal(0, clicks);
		UIHelper.SetButtonEnable(button, true);
		Assert.Equal("UI/Default", buttonImage.material.shader.name);
		Press(new Vector2(940, 160));
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void GuideAndClickTriggersFireAndChatLinksReachLua()
	{
		LuaModule.luaEnv.DoString("UIT.Triggers()");
		GameObject canvas = Lua<GameObject>("UIT.canvas");
		canvas.AddComponent(Type.GetType("Game.UI.UICheckTouch, Assembly-CSharp"));
		List<object> clicked = new List<object>();
		EventHandler<GameEventArgs> onClickUI = (sender, e) => clicked.Add(sender);
		EventManager.Instance.Subscribe((int)EGameEvent.eGameEvent_ClickUI, onClickUI);
		try
		{
			// The button opens the panel: the guide hears it shown; the click trigger gets the button.
			Press(new Vector2(640, 560));
			Assert.Equal("open show:Bag:BagPanel", Take());
			Assert.Equal(new object[] { Lua<GameObject>("UIT.canvas.transform:Find('BagButton').gameObject") }, clicked);

			// A finger's tap on the button fires the click trigger too.
			Input.SetTouch(0, new Vector2(640, 560));
			Player.Frame();
			Input.ReleaseTouch(0);
			Player.RunFrames(2);
			Assert.Equal(2, clicked.Count);
			Assert.Equal("open", Take());

			// On the chat line, the link's cells (the 5th to the 11th) give its href; elsewhere the click
			// goes through to what lies beneath. Neither is on the UI layer, so no click trigger.
			Press(new Vector2(530, 370));
			Press(new Vector2(450, 370));
			Assert.Equal("link:item:42 click:Under", Take());
			Assert.Equal(2, clicked.Count);
		}
		finally
		{
			EventManager.Instance.Unsubscribe((int)EGameEvent.eGameEvent_ClickUI, onClickUI);
			LuaModule.luaEnv.DoString("UIT.ClearHooks()");
		}
	}
}
