/*
 * Checks the dress-up menu panels, the promo game lists and the promo tiles. Reachability is
 * switched by setting Application.internetReachability directly, and Console output is captured to
 * see the URL and banner calls. A TestConnect object passes the connection state on, so each
 * online change is followed by a frame before any assertion. The ring checks push more games than
 * a zone holds and compare the survivors by link.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PromoTests : SceneTest
{
	static void Online(bool online)
	{
		Application.internetReachability = online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
	}

	// "LoadAdsApp" with TestConnect, which follows the connection from the next frame on.
	static void LoadAdsApp(bool online)
	{
		new GameObject("LoadAdsApp").AddComponent<TestConnect>();
		Online(online);
		Engine.Run(Frame);
	}

	/// <summary>
	/// Panels come back in the same order as the names the panel test loops over, so index i is the
	/// one panel that ShowPanel plus name i must leave active.
	/// </summary>
	static ControlShow5 DressUp(out GameObject[] panels)
	{
		ControlShow5 show = new GameObject("ControlShow5").AddComponent<ControlShow5>();
		show.BTShowAll = new GameObject("BTShowAll");
		show.GrIcons = new GameObject("GrIcons");
		TweenManager slide = show.GrIcons.AddComponent<TweenManager>();
		slide.posNew = new Vector3(0f, -3f, 0f);
		slide.TimeMove = 0.5f;
		show.Canvas = new GameObject("Canvas");
		panels = new[] { "Ao", "Quan", "No", "Giay", "Dochoi" }.Select(n => new GameObject("Panel_" + n)).ToArray();
		show.Panel_Ao = panels[0];
		show.Panel_Quan = panels[1];
		show.Panel_No = panels[2];
		show.Panel_Giay = panels[3];
		show.Panel_Dochoi = panels[4];
		show.menu1 = Hidden("Menu1");
		show.menu2 = Hidden("Menu2");
		return show;
	}

	[Fact]
	public void DressUpPanels_IconBarSlidesAndOnePanelShown()
	{
		GameObject[] panels;
		ControlShow5 show = DressUp(out panels);
		// ShowGrIcons slides the icon bar to (0,-3,0) within 0.5 s and hides the canvas and the
		// show-all button.
		show.gameObject.SendMessage("ShowGrIcons");
		Engine.Run(0.5f);
		Assert.False(show.Canvas.activeSelf || show.BTShowAll.activeSelf);
		Assert.Equal(new Vector3(0f, -3f, 0f), show.GrIcons.transform.position);

		string[] names = { "Ao", "Quan", "No", "Giay", "Dochoi" };
		for (int i = 0; i < names.Length; i++)
		{
			// Each ShowPanel message leaves only its own panel active and turns the canvas and
			// show-all button on; 0.5 s after the last one the icon bar is back at the origin.
			show.gameObject.SendMessage("ShowPanel" + names[i]);
			Assert.Equal(new[] { panels[i] }, panels.Where(p => p.activeSelf));
			Assert.True(show.Canvas.activeSelf && show.BTShowAll.activeSelf);
		}
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(), show.GrIcons.transform.position);
		Assert.False(show.menu1.activeSelf);
	}

	[Fact]
	public void EndMenus_OnlineShownOnceWithBannerHidden()
	{
		LoadAdsApp(true);
		GameObject cam = new GameObject("Main Camera");
		FullScreen banner = cam.AddComponent<FullScreen>();
		GameObject[] panels;
		ControlShow5 show = DressUp(out panels);
		// With isEnd set and online, opening a panel prints HideBanner, clears EnableBanner and
		// shows both end menus; the second call proves the menus appear only once.
		show.isEnd = true;

		string printed = Printed(() => show.gameObject.SendMessage("ShowPanelQuan"));
		Assert.Contains("HideBanner", printed);
		Assert.False(banner.EnableBanner);
		Assert.True(show.menu1.activeSelf && show.menu2.activeSelf);
		show.menu1.SetActive(false);
		show.gameObject.SendMessage("ShowPanelQuan");
		Assert.False(show.menu1.activeSelf);

		// Offline the end menus stay hidden and the banner flag is left as set, while the panel
		// still opens.
		Online(false);
		Engine.Run(Frame);
		banner.EnableBanner = true;
		ControlShow5 offline = DressUp(out panels);
		offline.isEnd = true;
		offline.gameObject.SendMessage("ShowPanelQuan");
		Assert.False(offline.menu1.activeSelf || offline.menu2.activeSelf);
		Assert.True(banner.EnableBanner && panels[1].activeSelf);
	}

	// After each push the slots hold the last `length` games pushed, whatever slot the ring was at.
	static void AssertRing(Action<int> setLength, Action<string, Sprite> push, Func<GameInit[]> slots, int length)
	{
		// Example with length 3: g0 to g7 are pushed, and from g2 on the sorted links must be the
		// last three, ending as g5, g6, g7.
		setLength(length);
		for (int i = 0; i < 2 * length + 2; i++)
		{
			push("g" + i, Img());
			if (i >= length - 1)
			{
				Assert.Equal(Enumerable.Range(i - length + 1, length).Select(n => "g" + n), slots().Select(g => g.GetLink()).OrderBy(l => l));
			}
		}
	}

	[Fact]
	public void PromoList_RingPerZoneAndZoneBPairsDiffer()
	{
		AssertRing(AppInAppGetter.SetLengthGameZoneAC, AppInAppGetter.PushGame_ZoneAC, () => AppInAppGetter.games_zoneAC, 3);
		AssertRing(AppInAppGetter.SetLengthGameZoneACEnd, AppInAppGetter.PushGame_ZoneACEnd, () => AppInAppGetter.games_zoneACEnd, 2);
		AssertRing(AppInAppGetter.SetLengthGameZoneB, AppInAppGetter.PushGame_ZoneB, () => AppInAppGetter.games_zoneB, 4);
		Assert.Same(AppInAppGetter.games_zoneAC[0], AppInAppGetter.GetGame_ZoneAC());

		// Every test asks zone B in pairs, as the quit dialog's two tiles do.
		for (int i = 0; i < 20; i++)
		{
			// Two calls in a row must never return the same game, checked over 20 pairs.
			GameInit first = AppInAppGetter.GetGame_ZoneB();
			Assert.NotSame(first, AppInAppGetter.GetGame_ZoneB());
		}
	}

	[Fact]
	public void PromoTile_ShowsEachQuarterInTurnAndBlanksOffline()
	{
		LoadAdsApp(true);
		AppInAppGetter.SetLengthGameZoneAC(1);
		// One 512-pixel image and four links; the tile is expected to show a 256-pixel quarter per
		// second in turn, each with its own link.
		AppInAppGetter.PushGame_ZoneAC("tl,tr,bl,br", Img(512));
		GameObject tile = Hidden("Ads");
		SpriteRenderer render = tile.AddComponent<SpriteRenderer>();
		BoxCollider2D coll = tile.AddComponent<BoxCollider2D>();
		coll.enabled = false;
		AppInAppAds ads = tile.AddComponent<AppInAppAds>();
		ads.isFirst = true;
		ads.renderBG = new GameObject("AdsBG").AddComponent<SpriteRenderer>();
		tile.SetActive(true);

		Engine.Run(Frame);
		// Rect y grows upward, so bottom-left comes first and pairs with link bl; i % 4 checks
		// that the fifth second wraps around, leaving the tile on br, which the press then opens.
		Rect[] quarters = { new Rect(0, 0, 256, 256), new Rect(256, 0, 256, 256), new Rect(0, 256, 256, 256), new Rect(256, 256, 256, 256) };
		string[] links = { "bl", "br", "tl", "tr" };
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal(quarters[i % 4], render.sprite.rect);
			Assert.Equal(links[i % 4], ads.linkConnect);
			Engine.Run(1f);
		}
		Assert.True(coll.enabled);
		Assert.Contains("OpenURL market://details?id=br", Printed(() => Mouse(tile, "OnMouseDown")));

		// Offline, within a second the sprite is cleared, the collider and background are disabled
		// and a press prints nothing.
		Online(false);
		Engine.Run(1f);
		Assert.Null(render.sprite);
		Assert.False(coll.enabled || ads.renderBG.enabled);
		Assert.Equal(string.Empty, Printed(() => Mouse(tile, "OnMouseDown")));
	}

	[Fact]
	public void QuitDialogTile_ShowsZoneBGameOrHidesTheTiles()
	{
		LoadAdsApp(true);
		AppInAppGetter.SetLengthGameZoneB(4);
		foreach (string id in new[] { "g0", "g1", "g2", "g3" })
		{
			AppInAppGetter.PushGame_ZoneB(id, Img());
		}
		DialogQuit dialog = new GameObject("DialogQuit").AddComponent<DialogQuit>();
		dialog.AdsZoneB = new AppInAppAdsZoneB[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject tile = new GameObject("AdsB" + i);
			tile.AddComponent<SpriteRenderer>();
			tile.AddComponent<BoxCollider2D>();
			dialog.AdsZoneB[i] = tile.AddComponent<AppInAppAdsZoneB>();
		}

		// Each tile must show one zone B game, matched by link, with that game's own sprite and an
		// enabled collider.
		foreach (AppInAppAdsZoneB ads in dialog.AdsZoneB)
		{
			ads.ShowAds();
			GameInit game = AppInAppGetter.games_zoneB.Single(g => g.GetLink() == ads.linkConnect);
			Assert.Same(game.GetImage(), ads.GetComponent<SpriteRenderer>().sprite);
			Assert.True(ads.GetComponent<SpriteRenderer>().enabled && ads.collider2D.enabled);
		}
		AppInAppAdsZoneB first = dialog.AdsZoneB[0];
		Assert.Contains("OpenURL market://details?id=" + first.linkConnect, Printed(() => Mouse(first.gameObject, "OnMouseDown")));

		Online(false);
		Engine.Run(Frame);
		foreach (AppInAppAdsZoneB ads in dialog.AdsZoneB)
		{
			ads.ShowAds();
		}
		Assert.DoesNotContain(dialog.AdsZoneB, a => a.GetComponent<SpriteRenderer>().enabled || a.collider2D.enabled);

		Online(true);
		Engine.Run(Frame);
		// With the network back but a zone B length of 0, one tile's ShowAds also hides the other
		// tile's renderer.
		AppInAppGetter.SetLengthGameZoneB(0);
		first.GetComponent<SpriteRenderer>().enabled = true;
		dialog.AdsZoneB[1].ShowAds();
		Assert.False(first.GetComponent<SpriteRenderer>().enabled);
	}
}
