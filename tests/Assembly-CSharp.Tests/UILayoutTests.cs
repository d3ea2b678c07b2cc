using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

/// <summary>
/// The UI's layout: recycled scroll lists, the scroll helpers, the tiny layout and text fitting, run by
/// the player loop. The UI of each test is built by Lua/UILayout.lua.
/// </summary>
public class UILayoutTests : UITest
{
	public UILayoutTests() : base("UILayout", "UIL")
	{
	}

	static string Take()
	{
		return Lua<string>("UIL.Take()");
	}

	static int ActiveChildren(Transform parent)
	{
		int count = 0;
		foreach (Transform child in parent)
			if (child.gameObject.activeSelf)
				count++;
		return count;
	}

	[Fact]
	public void LoopListKeepsTheCellsInViewAndReusesThemAsItScrolls()
	{
		LuaModule.luaEnv.DoString("UIL.LoopList() UIL.list:UpdateContents(100)");
		UILoopScrollViewController list = Lua<UILoopScrollViewController>("UIL.list");
		Transform content = Lua<Transform>("UIL.content");
		Player.Frame();
		// 500 high in cells of 100: the first five, one made for each.
		Assert.Equal("0@LoopCell0 1@LoopCell1 2@LoopCell2 3@LoopCell3 4@LoopCell4", Take());
		Assert.Equal(10000f, ((RectTransform)content).rect.height);

		// Dragged up 250: cells 2 to 7 show, 0 and 1 taking 5 and 6, one more made for 7.
		Press(new Vector2(640, 200), new Vector2(640, 210), new Vector2(640, 460));
		Assert.Equal("5@LoopCell0 6@LoopCell1 7@LoopCell5", Take());
		Assert.Equal(2, list.GetMinIndex());
		Assert.Equal(7, list.GetMaxIndex());
		Assert.Equal(6, content.childCount);

		list.GoButtom();
		Player.Frame();
		Assert.Equal(95, list.GetMinIndex());
		Assert.Equal(99, list.GetMaxIndex());
		Assert.Equal(5, ActiveChildren(content));
		list.OnScrollToIndex(50);
		Player.Frame();
		Assert.Equal(50, list.GetMinIndex());
		Assert.Equal(54, list.GetMaxIndex());
		list.GoTop();
		Player.Frame();
		Assert.Equal(0, list.GetMinIndex());
		Assert.Equal(4, list.GetMaxIndex());
		Assert.Equal(6, content.childCount);
		Take();

		list.UpdateContents(0);
		Player.Frame();
		Assert.Equal(0, list.GetCellsCount());
		Assert.Equal(0, ActiveChildren(content));
		Assert.Equal("", Take());
	}

	[Fact]
	public void ChatFollowsItsBottomUnlessLockedAndTermsButtonsWaitForTheEnd()
	{
		LuaModule.luaEnv.DoString("UIL.ScrollHelpers()");
		ScrollRect chat = Lua<ScrollRect>("UIL.chat");
		Player.RunFrames(2);
		// 400 of content in a view of 200: at the bottom, the content is 200 up.
		Assert.Equal(0f, chat.verticalNormalizedPosition, 3);
		Assert.Equal(200f, chat.content.anchoredPosition.y, 3);

		// A new line: back to the bottom.
		chat.content.sizeDelta = new Vector2(0, 600);
		Player.RunFrames(2);
		Assert.Equal(0f, chat.verticalNormalizedPosition, 3);
		Assert.Equal(400f, chat.content.anchoredPosition.y, 3);

		// Locked, the content stays where the player left it.
		(Lua<Toggle>("UIL.lock")).isOn = true;
		chat.content.sizeDelta = new Vector2(0, 800);
		Player.RunFrames(2);
		Assert.Equal(400f, chat.content.anchoredPosition.y, 3);
		Assert.Equal(1f / 3f, chat.verticalNormalizedPosition, 3);

		// The terms: halfway down the buttons wait; dragged to the end they are enabled.
		Button agree = Lua<Button>("UIL.agree");
		Button next = Lua<Button>("UIL.next");
		Assert.False(agree.interactable);
		Press(new Vector2(800, 300), new Vector2(800, 310), new Vector2(800, 410));
		Assert.False(agree.interactable);
		Assert.False(next.interactable);
		Press(new Vector2(800, 300), new Vector2(800, 310), new Vector2(800, 410));
		Assert.True(agree.interactable);
		Assert.True(next.interactable);
	}

	[Fact]
	public void TinyLayoutPlacesARowAndAColumnAndRelaysOutOnATextChange()
	{
		LuaModule.luaEnv.DoString("UIL.TinyLayout()");
		RectTransform Get(string name) => (Lua<GameObject>("UIL." + name)).transform as RectTransform;
		Player.Frame();
		// The row: the hidden one skipped with no spacing, A (40x20) after the padding, B (50x30), C (20x20).
		Assert.Equal(new Vector2(5, 0), Get("a").anchoredPosition);
		Assert.Equal(new Vector2(40, 20), Get("a").sizeDelta);
		Assert.Equal(new Vector2(55, 0), Get("b").anchoredPosition);
		Assert.Equal(new Vector2(50, 30), Get("b").sizeDelta);
		Assert.Equal(new Vector2(115, 0), Get("c").anchoredPosition);
		Assert.Equal(new Vector2(140, 34), Get("row").sizeDelta);
		// The column: D (30x20) under the padding, E 4 below it.
		Assert.Equal(new Vector2(0, -5), Get("d").anchoredPosition);
		Assert.Equal(new Vector2(0, -29), Get("e").anchoredPosition);
		Assert.Equal(new Vector2(50, 59), Get("column").sizeDelta);

		LuaModule.luaEnv.DoString("UIL.aText.text = 'abcdefgh'");
		Player.Frame();
		Assert.Equal(new Vector2(80, 20), Get("a").sizeDelta);
		Assert.Equal(new Vector2(95, 0), Get("b").anchoredPosition);
		Assert.Equal(new Vector2(155, 0), Get("c").anchoredPosition);
		Assert.Equal(new Vector2(180, 34), Get("row").sizeDelta);
	}

	[Fact]
	public void LongTextShrinksOrIsPagedOutlinedAndKeepsItsLinkTogether()
	{
		LuaModule.luaEnv.DoString("UIL.TextFit()");
		Player.Frame();
		// 39 characters in 200x40: at size 20 (10 px each) two lines of 20 fit; 21 needs three.
		Assert.Equal(20, (Lua<Text>("UIL.bestFit")).fontSize);

		// Two lines of 20 characters a page.
		LuaModule.luaEnv.DoString("UIL.pages:SetContent('aaaa bbbb cccc dddd eeee ffff gggg hhhh iiii jjjj')");
		Transform pages = Lua<Transform>("UIL.pageHolder");
		Assert.Equal(new[] { "aaaa bbbb cccc dddd eeee ffff gggg hhhh ", "iiii jjjj" }, ShownTexts(pages));
		LuaModule.luaEnv.DoString("UIL.pages:SetContent('kkkk')");
		Assert.Equal(new[] { "kkkk" }, ShownTexts(pages));

		// Pieces: each line its own text, in order.
		(Lua<SplitContent>("UIL.pieces")).SetContent(new object[] { "first\nsecond", "third" });
		Assert.Equal(new[] { "first", "second", "third" }, ShownTexts(Lua<Transform>("UIL.pieceHolder")));

		// The outline: eight shadows of a quad's two triangles, moved by the distance, under the glyphs.
		FontOutline outline = Lua<FontOutline>("UIL.outline");
		outline.effectColor = Color.black;
		VertexHelper vh = new VertexHelper();
		List<UIVertex> quad = new List<UIVertex>();
		foreach (Vector3 p in new[] { new Vector3(0, 0), new Vector3(0, 10), new Vector3(10, 10), new Vector3(10, 10), new Vector3(10, 0), new Vector3(0, 0) })
			quad.Add(new UIVertex { position = p, color = Color.white });
		vh.AddUIVertexTriangleStream(quad);
		outline.ModifyMesh(vh);
		List<UIVertex> verts = new List<UIVertex>();
		vh.GetUIVertexStream(verts);
		Assert.Equal(54, verts.Count);
		Assert.Equal(new Vector3(2, 11), verts[1].position);
		Assert.Equal((Color32)Color.black, verts[1].color);
		Assert.Equal(new Vector3(0, 9), verts[7 * 6 + 1].position);
		Assert.Equal(new Vector3(0, 10), verts[8 * 6 + 1].position);
		Assert.Equal((Color32)Color.white, verts[8 * 6 + 1].color);

		// The link's words joined by no-break spaces, the others by spaces; the text comes back when disabled.
		Text link = Lua<Text>("UIL.linkText");
		Assert.Equal("Go <href=1>to\u00A0the\u00A0shop</href>\u00A0now ", link.text);
		LuaModule.luaEnv.DoString("UIL.link:SetActive(false)");
		Assert.Equal("Go <href=1>to the shop</href> now", link.text);
	}

	static string[] ShownTexts(Transform parent)
	{
		List<string> texts = new List<string>();
		foreach (Transform child in parent)
			if (child.gameObject.activeSelf)
				texts.Add(child.GetComponent<Text>().text);
		return texts.ToArray();
	}
}
