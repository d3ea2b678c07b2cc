using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Cola.UI.v02;
using Cola.UI.v02.Bulletin.Demo;
using Seasun.tc.RichTxt;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The bulletin: notices the bulletin server stand-in (TestGame.Server) holds, shown by BulletinContainer
/// and by the demo's tabs.
/// </summary>
public class BulletinTests
{
	/// <summary>A PNG's signature and header: enough for its size.</summary>
	static byte[] Png(int width, int height)
	{
		byte[] png = new byte[33];
		new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' }.CopyTo(png, 0);
		BitConverter.GetBytes(width).Reverse().ToArray().CopyTo(png, 16);
		BitConverter.GetBytes(height).Reverse().ToArray().CopyTo(png, 20);
		return png;
	}

	static string Url(string id)
	{
		return ZALRARIX.ServiceSettings.BaseUrl + "api/gmInfo/textareaRich?id=" + id;
	}

	/// <summary>A container added to the object, holding the notices of the id.</summary>
	static BulletinContainer Load(GameObject go, string id)
	{
		BulletinContainer container = go.AddComponent<BulletinContainer>();
		int code = int.MinValue;
		container.ShowByUrl(Url(id), c => code = c);
		TestGame.WaitUntil(() => code != int.MinValue, "the notices did not come");
		Assert.Equal(0, code);
		return container;
	}

	/// <summary>The blocks shown, in their order: a text block's text, "hr" for an image block.</summary>
	static string[] Shown(BulletinContainer container)
	{
		return container.GetComponentsInChildren<Graphic>().Select(g => g is RichTxt t ? t.text : "hr").ToArray();
	}

	[Fact]
	public void NoticesFromTheServerShowInOrderWithTheirDividerAndImages()
	{
		TestGame.Boot();
		TestGame.Server.SetBulletin("b-two", "First <b>notice</b><hr>after the line", "Second notice");
		TestGame.Server.SetBulletinImage("wide", Png(64, 32));
		TestGame.Server.SetBulletinImage("small", Png(16, 8));
		GameObject go = new GameObject("Bulletin", typeof(RectTransform));
		try
		{
			BulletinContainer container = Load(go, "b-two");
			Assert.Equal(new[] { "First <b>notice</b><hr>after the line", "Second notice" }, container.BulletinContentList);

			container.ShowByIndex(0);
			Assert.Equal(new[] { "First <b>notice</b>", "hr", "after the line" }, Shown(container));

			// Two images, downloaded one after the other, each sized to its picture.
			string imageUrl = ZALRARIX.ServiceSettings.BaseUrl + "api/gmInfo/image?name=";
			container.InsertDiv(3, imageUrl + "wide", BulletinAlignment.Left, BulletinDivType.DivImage);
			container.InsertDiv(4, imageUrl + "small", BulletinAlignment.Left, BulletinDivType.DivImage);
			Image[] images = container.GetComponentsInChildren<Image>();
			TestGame.WaitUntil(() => images[2].sprite != null, "the images did not come");
			Assert.Null(images[0].sprite);
			Assert.Equal(new Vector2(64, 32), images[1].rectTransform.sizeDelta);
			Assert.Equal(new Vector2(16, 8), images[2].rectTransform.sizeDelta);
			Assert.Equal(new[] { "wide", "small" }, TestGame.Server.Requests.Where(r => r.Path == "api/gmInfo/image").Select(r => r.Query["name"]).TakeLast(2));
			Assert.DoesNotContain(TestGame.Server.Requests, r => r.Path.Contains("hr"));

			container.ShowByIndex(1);
			Assert.Equal(new[] { "Second notice" }, Shown(container));

			// A failing request calls back -1 and leaves the notices as they were.
			int code = int.MinValue;
			container.ShowByUrl(Url("missing"), c => code = c);
			TestGame.WaitUntil(() => code != int.MinValue, "the failing request did not call back");
			Assert.Equal(-1, code);
			Assert.Equal(2, container.BulletinContentList.Count);

			// A bulletin with no notices calls back 1 and holds none.
			TestGame.Server.SetBulletin("b-none");
			code = int.MinValue;
			container.ShowByUrl(Url("b-none"), c => code = c);
			TestGame.WaitUntil(() => code != int.MinValue, "the empty bulletin did not call back");
			Assert.Equal(1, code);
			Assert.Empty(container.BulletinContentList);
		}
		finally
		{
			UnityEngine.Object.DestroyImmediate(go);
		}
	}

	[Fact]
	public void NoticesShownOneAfterAnotherShowJustTheirOwnBlocksInOrder()
	{
		TestGame.Boot();
		string b255 = new string('b', 255), b45 = new string('b', 45);
		TestGame.Server.SetBulletin("b-three", "Alpha one<hr>Alpha two", b255 + b45 + "<hr>Beta one", "Gamma");
		GameObject go = new GameObject("Bulletin", typeof(RectTransform));
		try
		{
			BulletinContainer container = Load(go, "b-three");
			string[][] blocks = { new[] { "Alpha one", "hr", "Alpha two" }, new[] { b255, b45, "hr", "Beta one" }, new[] { "Gamma" } };
			foreach (int index in new[] { 0, 1, 2, 0 })
			{
				container.ShowByIndex(index);
				Assert.Equal(blocks[index], Shown(container));
			}

			// A block added shows last, and goes when another notice is shown, or it is removed or cleared.
			container.AddDiv("Added");
			Assert.Equal(new[] { "Alpha one", "hr", "Alpha two", "Added" }, Shown(container));
			container.ShowByIndex(2);
			Assert.Equal(blocks[2], Shown(container));
			container.AddDiv("Added");
			container.RemoveDiv(1);
			Assert.Equal(blocks[2], Shown(container));
			container.AddDiv("Again");
			container.ClearDiv();
			Assert.Empty(Shown(container));
		}
		finally
		{
			UnityEngine.Object.DestroyImmediate(go);
		}
	}

	[Fact]
	public void DemoTabsSwitchThePulledNotices()
	{
		TestGame.Boot();
		TestGame.Server.SetBulletin("7", "Tab one notice", "Tab two notice");
		GameObject go = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Bulletin/Demo/BulletinDemo"));
		try
		{
			Player.Frame();
			BulletinDemoMain demo = go.GetComponent<BulletinDemoMain>();
			demo.toggleID.isOn = true;
			demo.toggleInternal.isOn = true;
			demo.inputFieldID.text = "7";
			demo.OnBtnHttpGetClick();
			TestGame.WaitUntil(() => demo.tabGroup.toggleList.Count == 2, "the tabs did not come");
			Assert.All(demo.tabGroup.toggleList, t => Assert.True(t.gameObject.activeSelf));
			Assert.Equal(new[] { "Tab one notice" }, Shown(demo.bulletinContainer));

			// The tabs are clicked with the mouse, through the demo's canvas.
			foreach (int tab in new[] { 1, 0 })
			{
				TestGame.Press(demo.tabGroup.toggleList[tab].transform.position);
				Assert.Equal(new[] { tab == 0 ? "Tab one notice" : "Tab two notice" }, Shown(demo.bulletinContainer));
				Assert.False(demo.tabGroup.toggleList[1 - tab].isOn);
			}
		}
		finally
		{
			Input.SetMouse(Vector3.zero, false);
			UnityEngine.Object.DestroyImmediate(go);
		}
	}
}
