/*
 * Checks the app shell around the levels: the home, select and level-end buttons, the loading
 * scene, and the remote policy that sets ad ids and timings. App builds the object that carries
 * LoadRemotePolicy and its sibling components and points it at policy files that PolicyServer
 * serves from text. First and End give the two policy texts, and the end one is read later than
 * the first. Scenes are registered with Engine.Scene as build callbacks, and the tests start or
 * load them by name and assert Application.loadedLevelName after timed runs. How long Loading
 * waits depends on caseToUse, loadTime and whether an interstitial is loaded, and the count of ads
 * shown stops at four.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShellTests
{
	/// <summary>
	/// Pipe-separated key=value pairs; First fills {0} with a blank image link, and the boot test
	/// expects case 1, loadtime 4, interval 3 as showTime, fbinter i1 as the interstitial id and
	/// admobinter as the promo id.
	/// </summary>
	const string Policy = "parents=off|policy=on|case=1|loadtime=4|interval=3|fbnative=n1|fbinter=i1|admobnative={0}|admobinter=promo.first";

	/// <summary>
	/// The end link falls back to PolicyServer.Nowhere when none is given; one Engine.Step follows
	/// the setup.
	/// </summary>
	static LoadRemotePolicy App(string first, string end = null)
	{
		GameObject app = new GameObject("LoadAdsApp");
		LoadRemotePolicy p = app.S<LoadRemotePolicy>();
		p.LinkServer = first;
		p.LinkServerForEnd = end ?? PolicyServer.Nowhere();
		app.S<LoadXmlImage>();
		app.S<LoadAdsInApp>();
		app.S<TestConnect>();
		Engine.Step();
		return p;
	}

	/// <summary>
	/// The file name comes from the text's hash code, so different texts get different names unless
	/// their hashes clash.
	/// </summary>
	static string Served(string text) { return PolicyServer.Serve("p" + text.GetHashCode() + ".txt", text); }
	static string First() { return Served(string.Format(Policy, PolicyServer.BlankImage())); }
	static string End() { return Served("whiteapp=more.games|whiteinter=i2|open=" + PolicyServer.BlankImage() + "|openinter=promo.end"); }
	static Button Btn(GameObject go, System.Action click) { Button b = go.S<Button>(); b.onClick.AddListener(click); return b; }

	/// <summary>
	/// Builds ImageLoad, Canvas and Loader; tests add Loading to the returned Loader, read
	/// ImageLoad's Animator and look up Canvas by name.
	/// </summary>
	static GameObject LoadingScene()
	{
		H.O("ImageLoad");
		new GameObject("Canvas");
		return new GameObject("Loader");
	}

	[Fact]
	public void TapOnPlayLoadsSelect()
	{
		H.Boot();
		GameObject play = null;
		Engine.Scene("Home", () =>
		{
			play = H.O("BtPlayGame", 0, 0, "c");
			play.S<BtPlayGame>().be = H.O("be", 5, 0);
		});
		Engine.Scene("Select", () => { });
		Engine.Start("Home");
		Engine.Step();
		H.Tap(play);
		// The play button hides at once on the tap; Select is loaded by Engine.Run(0.3f), and the
		// button is destroyed with Home.
		Assert.False(play.On());
		Engine.Run(0.3f);
		Assert.Equal("Select", Application.loadedLevelName);
		Assert.True(play == null);
		H.NoErrors();
	}

	[Fact]
	public void BootReadsThePolicyAndHandsOnTheIds()
	{
		H.Boot();
		LoadRemotePolicy p = App(First(), End());
		// Two steps are enough for the first policy; GooglePlayIdEnd stays null until
		// Engine.Run(3.1f).
		Engine.Step(2);
		Assert.Equal(1, p.caseToUse);
		Assert.Equal(4, p.loadTime);
		Assert.Equal(3, p.showTime);
		Assert.Equal(LoadRemotePolicy.ParentsControl.Off, p.BtPrivacyShow);
		Assert.Equal(LoadRemotePolicy.PolicyControl.On, p.PolicyShow);
		LoadXmlImage promo = p.GetComponent<LoadXmlImage>();
		Assert.Equal("promo.first", promo.GooglePlayId);
		Assert.True(promo.mySprite != null);
		Assert.Equal("i1", MyAdsManager.interstitial.adUnitId);
		Assert.True(MyAdsManager.banner.visible);
		Assert.True(p.GetComponent<TestConnect>().Connected);
		Assert.Null(promo.GooglePlayIdEnd);
		Engine.Run(3.1f);
		Assert.Equal("promo.end", promo.GooglePlayIdEnd);
		Assert.True(promo.mySpriteEnd != null);
		Assert.Equal("more.games", p.GetComponent<LoadAdsInApp>().idWhiteApp);
		H.NoErrors();
	}

	[Fact]
	public void AMalformedOrUnreachablePolicyLeavesTheDefaultsAndHidesThePromo()
	{
		// Runs once with a policy text missing its value and once with no server at all.
		foreach (string link in new[] { Served("parents=on|policy"), PolicyServer.Nowhere() })
		{
			H.Boot();
			LoadRemotePolicy p = App(link);
			GameObject image = null;
			Engine.Scene("Home", () => { image = H.O("XmlImage"); image.S<XmlImage>().isFirst = true; });
			Engine.Run(3.5f);
			// Both cases leave loadTime 5, showTime 2 and caseToUse 2 with the policy shown, and
			// the promo image in Home ends up inactive.
			Assert.Equal(new[] { 5, 2, 2 }, new[] { p.loadTime, p.showTime, p.caseToUse });
			Assert.Equal(LoadRemotePolicy.PolicyControl.On, p.PolicyShow);
			Application.LoadLevel("Home");
			Engine.Step(2);
			Assert.False(image.activeInHierarchy);
		}
	}

	[Fact]
	public void LoadingReachesTheSceneAfterItsTicksOrLeavesAtTheAd()
	{
		foreach (bool ad in new[] { false, true })
		{
			H.Boot();
			LoadRemotePolicy p = App(PolicyServer.Nowhere());
			// loadTime 3 with the default case: without an ad the scene is still Loading at 2.05
			// and reaches Lv2 one run later; a loaded interstitial reaches Lv2 by 2.05 and counts
			// one ad shown.
			p.loadTime = 3;
			MyAdsManager.sceneToLaod = "Lv2";
			Engine.Scene("Loading", () => LoadingScene().S<Loading>());
			Engine.Start("Loading");
			if (ad) MyAdsManager.interstitial.AdLoaded();
			Engine.Step();
			Assert.True(GameObject.Find("ImageLoad").GetComponent<Animator>().enabled);
			Engine.Run(2.05f);
			Assert.Equal(ad ? "Lv2" : "Loading", Application.loadedLevelName);
			Assert.Equal(ad ? 1 : 0, MyAdsManager.GetNumAdsShow());
			Engine.Run(1);
			Assert.Equal("Lv2", Application.loadedLevelName);
		}
	}

	[Fact]
	public void LoadingCasesAndTheCapOfFourAds()
	{
		H.Boot();
		LoadRemotePolicy p = App(PolicyServer.Nowhere());
		Engine.Scene("Loading", () => LoadingScene().S<Loading>());
		MyAdsManager.sceneToLaod = "Lv1";
		// Case 1 slows the loading animation to 0.4 and waits out the default loadTime of 5: still
		// Loading at 4.9, Lv1 at 5.1.
		p.caseToUse = 1;
		Engine.Start("Loading");
		Engine.Step();
		Assert.True(GameObject.Find("Canvas") != null);
		Assert.Equal(0.4f, GameObject.Find("ImageLoad").GetComponent<Animator>().speed);
		Engine.Run(4.9f);
		Assert.Equal("Loading", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("Lv1", Application.loadedLevelName);
		// Case 4 stays in Loading even after 6, past loadTime.
		p.caseToUse = 4;
		Engine.Start("Loading");
		Engine.Run(6);
		Assert.Equal("Loading", Application.loadedLevelName);
		p.caseToUse = 3;
		// Case 3 with a loaded interstitial leaves on the first step each time; after five loads
		// the count stops at 4 and an interstitial is still loaded.
		for (int i = 0; i < 5; i++)
		{
			Engine.Start("Loading");
			MyAdsManager.interstitial.AdLoaded();
			Engine.Step();
			Assert.Equal("Lv1", Application.loadedLevelName);
		}
		Assert.Equal(4, MyAdsManager.GetNumAdsShow());
		Assert.True(MyAdsManager.interstitial.IsLoaded());
	}

	[Fact]
	public void HomeButtons()
	{
		H.Boot();
		// Sound starts on, so the first volume click turns it off.
		BtVolumm.on = true;
		LoadRemotePolicy p = App(First(), End());
		GameObject back = null, image = null, settings = null, b1 = null, volume = null, more = null, privacy = null, dialog = null, close = null, exit = null, yes = null, no = null;
		Engine.Scene("Select", () => { back = H.O("BtHomeSelect"); Btn(back, back.S<BtHomeSelect>().Click); });
		Engine.Scene("Home", () =>
		{
			H.O("Music").S<intro>();
			image = H.O("XmlImage", 9, 9);
			XmlImage x = image.S<XmlImage>();
			x.isFirst = true;
			x.myXmlImage = image.GetComponent<SpriteRenderer>();
			settings = H.O("BtSetting", 0, -5);
			b1 = H.O("BtSound", 0, -5);
			Btn(b1, () => { }).enabled = false;
			BtSetting s = settings.S<BtSetting>();
			s.bt = new[] { b1 };
			s.pos = new[] { H.O("posSound", 0, -3).transform };
			Btn(settings, s.ClickBt);
			volume = H.O("BtVolumm");
			volume.S<Image>();
			Btn(volume, volume.S<BtVolumm>().click);
			more = H.O("BtMore");
			Btn(more, more.S<BtMore>().ClickBt);
			privacy = H.O("BtPrvacy", 3, 0, "c");
			dialog = H.O("Dialog", 20, 0);
			close = H.O("BtdaiLog", 20, 0, "c");
			close.transform.SetParent(dialog.transform);
			privacy.S<BtPrvacy>().dailog = dialog;
			close.S<BtdaiLog>().dailog = dialog;
			dialog.SetActive(false);
			exit = H.O("BoxExit", 30, 0);
			yes = H.O("Yes", 29, 0, "c");
			no = H.O("No", 31, 0, "c");
			yes.S<Home_Button_Yes>();
			no.S<Home_Button_No>().boxExit = exit;
			yes.transform.SetParent(exit.transform);
			no.transform.SetParent(exit.transform);
		});
		Engine.Start("Select");
		// Engine.Run(3.2f) gives the end policy time to arrive; the More button later opens its
		// whiteapp value.
		Engine.Run(3.2f);
		back.GetComponent<Button>().Click();
		Engine.Run(0.3f);
		Assert.Equal("Home", Application.loadedLevelName);
		Engine.Step();
		Assert.True(image.activeInHierarchy);
		// The promo image shows the sprite loaded from the first policy.
		Assert.True(image.GetComponent<SpriteRenderer>().sprite == p.GetComponent<LoadXmlImage>().mySprite);
		Assert.True(GameObject.Find("Music").GetComponent<AudioSource>().isPlaying);

		settings.GetComponent<Button>().Click();
		settings.GetComponent<Button>().Click();
		Engine.Run(0.35f);
		// After two clicks the sound button sits at posSound's y of -3 and is enabled; a third
		// click returns it to -5 and disabled 0.35 later.
		Assert.Equal(-3f, b1.transform.position.y);
		Assert.True(b1.GetComponent<Button>().enabled);
		settings.GetComponent<Button>().Click();
		Engine.Run(0.35f);
		Assert.Equal(-5f, b1.transform.position.y);
		Assert.False(b1.GetComponent<Button>().enabled);

		volume.GetComponent<Button>().Click();
		// One volume click pauses the listener and clears BtVolumm.on; the next click unpauses it.
		Assert.True(AudioListener.pause);
		Assert.False(BtVolumm.on);
		volume.GetComponent<Button>().Click();
		Assert.False(AudioListener.pause);

		more.GetComponent<Button>().Click();
		Engine.Run(0.25f);
		// The store page opened is the one for the end policy's whiteapp id.
		Assert.Contains("market://details?id=more.games", Application.openedURLs);

		H.Tap(privacy);
		Assert.True(dialog.activeSelf);
		H.Tap(close);
		Assert.False(dialog.activeSelf);

		H.Tap(no);
		// No destroys the exit box without asking the app to quit.
		Assert.True(exit == null);
		Assert.False(Application.quitRequested);

		// gotoLink opens the store page for the first policy's admobinter id, and the image is
		// destroyed after a step.
		image.SendMessage("gotoLink");
		Engine.Step();
		Assert.Contains("market://details?id=promo.first", Application.openedURLs);
		Assert.True(image == null);
		H.NoErrors();
	}

	[Fact]
	public void SelectShowsTheSavedHintAndLeavesThroughLoadingOrHome()
	{
		H.Boot();
		App(PolicyServer.Nowhere());
		// Saved level 2 picks hint 2 of three, as the check after the tap shows.
		PlayerPrefs.SetInt("idlv", 2);
		inTroSelect intro = null;
		GameObject next = null, home = null;
		Engine.Scene("Select", () =>
		{
			GameObject panel = H.O("Intro", 0, 0, "c");
			intro = panel.S<inTroSelect>();
			intro.intro = panel;
			intro.posIntro = H.O("posIntro", 0, 2).transform;
			intro.backin = H.O("backin");
			intro.mayanh = H.O("mayanh");
			intro.nutSetting = H.O("nutSetting").S<Button>();
			home = H.O("BtHomeSelect");
			(intro.nutHome = Btn(home, home.S<BtHomeSelect>().Click)).enabled = false;
			intro.nutSetting.enabled = false;
			intro.cachdbam = new[] { H.O("hint0"), H.O("hint1"), H.O("hint2") };
			foreach (GameObject h in intro.cachdbam) h.SetActive(false);
			next = H.O("BtNext");
			Btn(next, next.S<BtNext>().Click);
			next.GetComponent<BtNext>().nameLoad = "Lv3";
		});
		Engine.Scene("Loading", () => LoadingScene().S<Loading>());
		Engine.Scene("Home", () => { });
		Engine.Start("Select");
		Engine.Run(0.55f);
		// After Engine.Run(0.55f) the intro has moved to posIntro's y of 2, the background sound
		// is playing and the camera sound is at volume 0.5.
		Assert.Equal(2f, intro.transform.position.y);
		Assert.True(intro.backin.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0.5f, intro.mayanh.GetComponent<AudioSource>().volume);
		H.Tap(intro.gameObject);
		Engine.Run(0.2f);
		Assert.True(intro.cachdbam[2].activeSelf && !intro.cachdbam[1].activeSelf);
		// The tap enables home and settings and destroys the backin object.
		Assert.True(home.GetComponent<Button>().enabled && intro.nutSetting.enabled);
		Assert.True(intro.backin == null);
		home.GetComponent<Button>().Click();
		Engine.Run(0.25f);
		Assert.Equal("Home", Application.loadedLevelName);
		Engine.Start("Select");
		next.GetComponent<Button>().Click();
		Engine.Step();
		// Next goes through Loading, which takes the default loadTime of 5 to reach Lv3: still
		// Loading at 4.9, Lv3 at 5.1.
		Assert.Equal("Loading", Application.loadedLevelName);
		Engine.Run(4.9f);
		Assert.Equal("Loading", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("Lv3", Application.loadedLevelName);
		H.NoErrors();
	}

	[Fact]
	public void LevelEndShowsTicksStarsAndItsButtonsLeave()
	{
		H.Boot();
		// Saved level 1 is below mokhoa 3, and mokhoa is below dieukien 5, so finishing raises the
		// saved level to 3.
		PlayerPrefs.SetInt("idlv", 1);
		GameObject finish = null, sao1 = null, sao2 = null, map = null, nextLv = null, replay = null, job = null, end = null, anh = null, shortLived = null;
		GameObject[] ticks = null;
		Button home = null;
		PopupTick popup = null;
		Engine.Scene("Lv2", () =>
		{
			popup = H.O("PopupTick").S<PopupTick>();
			popup.tick = ticks = new[] { H.O("t1"), H.O("t2"), H.O("t3") };
			finish = H.O("PanelFinish", 10, 0);
			PanelFinish f = finish.S<PanelFinish>();
			f.mokhoa = 3;
			f.dieukien = 5;
			popup.finishObj = finish;
			f.sao1 = sao1 = H.O("sao1");
			f.sao2 = sao2 = H.O("sao2");
			f.sao3 = H.O("sao3");
			foreach (GameObject g in new[] { finish, sao1, sao2, f.sao3, ticks[0], ticks[1], ticks[2] }) g.SetActive(false);
			(map = H.O("Map", 1, 5, "c")).S<BoxFinish_Button_Map>();
			(nextLv = H.O("Next", 3, 5, "c")).S<BoxFinish_Button_NextScene>().tenman = "Lv3";
			(replay = H.O("Replay", 5, 5, "c")).S<BoxFinish_Button_Replay>();
			GameObject h = H.O("BtHomeLv");
			home = Btn(h, h.S<BtHomeLv>().Click);
			end = H.O("ketthuc");
			end.SetActive(false);
			BtCHuyenJob j = (job = H.O("BtCHuyenJob", 7, 5, "c")).S<BtCHuyenJob>();
			j.ketthuc = end;
			j.anh = anh = H.O("anh");
			// The effect gets sorting order 7 at once and is destroyed after its timeLife of 1,
			// between the 0.85 and 1.75 checks.
			SortingLayer sort = (shortLived = H.O("effect")).S<SortingLayer>();
			sort.IsSortLayer = sort.IsDestroy = true;
			sort.layer = 7;
			sort.timeLife = 1;
		});
		Engine.Scene("Select", () => { });
		Engine.Scene("Loading", () => { });
		Engine.Start("Lv2");
		Engine.Step();
		// Ticks come on one by one: the first after a step, the third by 0.85; by 1.75 the finish
		// panel shows and the popup is hidden.
		Assert.True(ticks[0].activeSelf && !ticks[1].activeSelf);
		Assert.Equal(7, shortLived.GetComponent<SpriteRenderer>().sortingOrder);
		Engine.Run(0.85f);
		Assert.True(ticks[2].activeSelf && !finish.activeSelf);
		Assert.True(shortLived != null);
		Engine.Run(0.9f);
		Assert.True(finish.activeSelf && !popup.gameObject.activeSelf);
		Assert.True(shortLived == null);
		Assert.Equal(3, PlayerPrefs.GetInt("idlv"));
		Engine.Run(0.5f);
		// Stars show half a run apart: sao1 0.5 after the panel, sao2 at 1.0.
		Assert.True(sao1.activeSelf && !sao2.activeSelf);
		Engine.Run(0.5f);
		Assert.True(sao2.activeSelf);
		H.Tap(job);
		// The job button shows ketthuc and hides anh.
		Assert.True(end.activeSelf && !anh.activeSelf);
		home.Click();
		Engine.Run(0.25f);
		Assert.Equal("Select", Application.loadedLevelName);
		foreach (string scene in new[] { "Select", "Lv2", "Loading" })
		{
			Engine.Start("Lv2");
			Engine.Step();
			// Map leads to Select, Replay reloads Lv2 and Next goes to Loading, storing its tenman
			// Lv3 in sceneToLaod.
			H.Tap(scene == "Select" ? map : scene == "Lv2" ? replay : nextLv);
			Assert.Equal(scene, Application.loadedLevelName);
		}
		Assert.Equal("Lv3", MyAdsManager.sceneToLaod);
		H.NoErrors();
	}

	[Fact]
	public void ProgressIsSavedOnlyBelowTheConditionAndNeverLowered()
	{
		H.Boot();
		PlayerPrefs.SetInt("idlv", 4);
		// With saved level 4 and dieukien 5, mokhoa 5 is not below dieukien and mokhoa 2 is below
		// the saved value, so neither changes it.
		foreach (int mokhoa in new[] { 5, 2 })
		{
			PanelFinish f = H.O("PanelFinish").S<PanelFinish>();
			f.sao1 = f.sao2 = f.sao3 = H.O("sao");
			f.mokhoa = mokhoa;
			f.dieukien = 5;
			Engine.Step();
			Assert.Equal(4, PlayerPrefs.GetInt("idlv"));
		}
	}

	[Fact]
	public void ChayLoadLv1ShowsTheEndAfterTwoSeconds()
	{
		H.Boot();
		GameObject end = H.O("ketthuc");
		end.SetActive(false);
		H.O("ChayLoad").S<ChayLoadLv1>().ketthuc = end;
		// ketthuc is still hidden at 1.9 and shown by 2.1.
		Engine.Run(1.9f);
		Assert.False(end.activeSelf);
		Engine.Run(0.2f);
		Assert.True(end.activeSelf);
	}
}
