/*
 * Runs the Lv7 flow. The opening scene hands on to four cleaning tools used in a set order, and
 * the last of them opens the decoration menu; a second test picks a decoration and delivers the
 * tooth. Tools are chained through BuocTiep, tool i-1 pointing at tool i and the last at null, and
 * each tool's box gets the script for its kind of dirt. The ScrollSnap added to UI_Scroll lets the
 * menu's page changes be read from CurrentPage.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Tooth restoration and decoration (Lv7), and KeoThuocte, a drag tool of the same scene.
public class RestorationTests
{
	[Fact]
	public void FourToolsCleanTheToothInTurnAndOpenTheDecorationMenu()
	{
		H.Boot();
		GameObject tien = H.Tien();
		Bg1Lv7 bg1 = H.O("bg1").W<Bg1Lv7>();
		bg1.tien = tien;
		Bg2Lv7 bg2 = bg1.bg2.W<Bg2Lv7>();
		bg2.bt = new GameObject[4];
		bg2.poss = new Transform[4];
		// Tag and piece count per tool: three Reu, three vetovang, one nut and three saurang.
		string[] tags = { "Reu", "vetovang", "nut", "saurang" };
		int[] counts = { 3, 3, 1, 3 };
		// The fourth tool's script is kept in han, since the decoration menu hangs off it.
		HanRangVetNut han = null;
		for (int i = 0; i < 4; i++)
		{
			bg2.bt[i] = H.O("tool" + i, 0, -5 * i, "d");
			bg2.poss[i] = bg2.bt[i].transform;
			KeocacItem item = bg2.bt[i].W<KeocacItem>();
			item.enabled = false;
			GameObject box = H.WorkBox(bg2.bt[i], item.boxVaCham, tags[i], 1, counts[i]);
			if (i == 0) box.W<ReuXanh>().chunhan = bg2.bt[i];
			if (i == 1) box.W<VetOVang>().chunhan = bg2.bt[i];
			if (i == 2) box.W<VetNut>().chunhan = bg2.bt[i];
			if (i == 3) (han = box.W<HanRangVetNut>()).chunhan = bg2.bt[i];
			// Each tool's BuocTiep points at the next one; the last is set to null after the loop,
			// so the chain ends there.
			if (i > 0) bg2.bt[i - 1].GetComponent<KeocacItem>().BuocTiep = bg2.bt[i];
		}
		bg2.bt[3].GetComponent<KeocacItem>().BuocTiep = null;
		BtChonThanhThay menu = han.menutrangtri.W<BtChonThanhThay>();
		menu.enabled = false;
		menu.UI_Scroll.S<UnityEngine.UI.Extensions.ScrollSnap>();
		// An empty button array leaves the menu nothing to enable in this test.
		menu.cacnut = new Button[0];
		KeoThuocte te = H.O("KeoThuocte", -10, 10, "d").W<KeoThuocte>();
		H.WorkBox(te.gameObject, te.boxchai, "te", 1, 0);
		foreach (GameObject g in new[] { bg1.bg2, bg1.phepthuat, bg1.rang, bg1.back1, menu.bttick }) g.SetActive(false);

		Engine.Step();
		Engine.Run(2.7f);
		// By Engine.Run(2.7f) the tooth shows, the magic effect is destroyed and the girl's Cuoi
		// trigger has fired; two runs later bg2 is on and bg1 inactive, and one run after that bg1
		// is destroyed.
		Assert.True(bg1.rang.activeSelf && bg1.phepthuat == null);
		Assert.Contains("Cuoi", bg1.be.GetComponent<Animator>().triggers);
		Engine.Run(2);
		Assert.True(bg1.bg2.activeSelf && !bg1.gameObject.activeSelf);
		Engine.Run(1);
		Assert.True(bg1 == null && bg1.back1 == null);
		// A missed drop hides the bottle box during the drag; the bottle is back with its hint 0.3
		// later.
		H.Drag(te.gameObject, new Vector2(-10, 0));
		Assert.False(te.boxchai.activeSelf);
		Engine.Run(0.3f);
		Assert.True(te.gameObject.On() && te.hd.activeSelf);
		Engine.Run(2.3f);
		for (int i = 0; i < 4; i++)
		{
			Assert.True(bg2.bt[i].GetComponent<KeocacItem>().enabled && bg2.bt[i].On());
			H.Sweep(bg2.bt[i], counts[i]);
			Assert.False(bg2.bt[i].On());
			// For the nut tool, with count 1, this checks that both nut0 and an object named just
			// nut are gone.
			Assert.True(GameObject.Find(tags[i] + (counts[i] - 1)) == null && GameObject.Find(tags[i]) == null);
			Engine.Run(1.3f);
		}
		// The last tool's particle is destroyed, and 0.3 later the menu script is enabled and
		// menusuaRang is destroyed.
		Assert.True(han.particle == null);
		Engine.Run(0.3f);
		Assert.True(menu.enabled && menu.menusuaRang == null);
		H.NoErrors();
	}

	/// <summary>
	/// Runs with and without the tooth's second hint.
	/// </summary>
	[Theory, InlineData(false), InlineData(true)]
	public void ADecorationIsChosenAndTheToothGoesToThePrincess(bool hintLeftOut)
	{
		H.Boot();
		H.Tien();
		BtChonThanhThay menu = H.O("ThanhMenu", 0, 0).W<BtChonThanhThay>();
		UnityEngine.UI.Extensions.ScrollSnap snap = menu.UI_Scroll.S<UnityEngine.UI.Extensions.ScrollSnap>();
		H.Row("screen", 3, 500, 500, "", menu.UI_Scroll);
		menu.cacThanhCHon = new[] { H.O("thanh0", 0, -20), H.O("thanh1", 0, -20) };
		menu.cacnut = new Button[2];
		menu.cacnutBX = H.Row("nutBX", 2, 300, 0);
		for (int i = 0; i < 2; i++)
		{
			// A fresh copy for each pass, because a lambda capturing the single for-loop variable
			// i would see 2 for both buttons.
			int id = i;
			menu.cacnut[i] = H.O("nut" + i).S<Button>();
			menu.cacnut[i].enabled = false;
			menu.cacnut[i].onClick.AddListener(() => menu.chonThanh(id));
		}
		GameObject thanh = menu.cacThanhCHon[1];
		SelecDoTrangTri nhom = H.O("nhom").W<SelecDoTrangTri>();
		nhom.vat = H.Row("vat", 3, 400, 400, "");
		GameObject[] choices = H.Row("chon", 3, 0, -20, "c", thanh);
		// Each choice gets its number in sbd and the shared group that holds the three
		// decorations.
		for (int i = 0; i < 3; i++) { BtSeLectVatTrangTri b = choices[i].S<BtSeLectVatTrangTri>(); b.sbd = i; b.nhom = nhom.gameObject; }
		GameObject done = H.O("xong", 8, -20, "c");
		done.transform.SetParent(thanh.transform);
		BtChonXongThanhTrangTri xong = done.W<BtChonXongThanhTrangTri>();
		xong.ThanhMenu = menu.gameObject;
		xong.thanhchon = thanh;
		menu.bttick.transform.position = new Vector3(-8, 0, 0);
		menu.bttick.GetComponent<Collider2D>().enabled = true;
		Bttick tick = menu.bttick.W<Bttick>();
		tick.cacMenu = new[] { menu.gameObject };
		KeoRangLv7 rang = tick.Rang.W<KeoRangLv7>();
		rang.enabled = false;
		if (hintLeftOut) rang.hd2 = null;
		rang.be.name = "congchuaSua";
		rang.be.transform.position = new Vector3(5, 5, 0);
		foreach (GameObject g in new[] { menu.bttick, rang.load, tick.bgTraRang, tick.quangSang }) g.SetActive(false);

		Engine.Step();
		// menusuaRang is already gone after the first step.
		Assert.True(menu.menusuaRang == null);
		Engine.Run(1.1f);
		// The scroll is on page 1 at Engine.Run(1.1f) and back on page 0 0.3 later.
		Assert.Equal(1, snap.CurrentPage);
		Engine.Run(0.3f);
		Assert.Equal(0, snap.CurrentPage);
		Engine.Run(1);
		Assert.True(menu.cacnut[1].enabled && menu.cacnutBX[1].On() && menu.bttick.activeSelf);
		menu.cacnut[1].Click();
		// Clicking button 1 disables button 0.
		Assert.False(menu.cacnut[0].enabled);
		menu.cacnut[0].Click();
		Engine.Run(1.1f);
		Assert.Equal(menu.posStarThanhChon.position.x, thanh.transform.position.x);
		H.Tap(choices[2]);
		// Choosing decoration 2 shows only vat[2].
		Assert.True(nhom.vat[2].activeSelf && !nhom.vat[0].activeSelf);
		H.Tap(done);
		Engine.Run(1.1f);
		Assert.Equal(xong.posTarGetThanhCHon.position.x, thanh.transform.position.x);
		Assert.Equal(menu.posStarThanhMenu.position.x, menu.transform.position.x);
		H.Tap(tick.gameObject);
		// Tapping the tick destroys the tooth glow and the menu, shows the return background and
		// hides the popup.
		Assert.True(tick.bongrang == null && menu == null && tick.bgTraRang.activeSelf && !tick.popUp.activeSelf);
		Engine.Run(3.1f);
		Assert.True(rang.gameObject.On() && rang.be.On() && !rang.quangsang.activeSelf);
		H.Drag(rang.gameObject, rang.be);
		// The tooth dropped on the princess fires her Cuoi trigger; three runs later the load
		// object shows and the tooth is destroyed.
		Assert.Contains("Cuoi", rang.be.GetComponent<Animator>().triggers);
		Engine.Run(3);
		Assert.True(rang.load.activeSelf && rang == null);
		H.NoErrors();
	}
}
