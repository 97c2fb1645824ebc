/*
 * Plays three garden scenes through input. The first cuts vines, sweeps cobwebs and bins weeds.
 * The second waters four spots, then moves flowers into a basket that starts the brewing step. The
 * third sorts potions into a pot, stirs it and bottles the result. W fills every empty object
 * field with a far-off object whose collider is off, so each test enables, moves and parents only
 * the objects its steps touch. Progress is checked through colliders, active flags, scales and
 * Unity's null for destroyed objects.
 */
using UnityEngine;
using Xunit;

// Garden clean-up, watering and flowers, potion.
public class GardenTests
{
	[Fact]
	public void VinesCobwebsAndWeedsAreCleared()
	{
		H.Boot();
		H.Tien();
		CsRaVaoMenu menu = H.O("menu", -20, 0).W<CsRaVaoMenu>();
		GameObject[] vines = { H.O("dayleo1", 10, 0, "c"), H.O("dayleo3", 20, 0, "c") };
		menu.dayleo = vines;
		KeoCat keo = menu.keocat.W<KeoCat>();
		menu.keocat.transform.position = new Vector3(0, 0, 0);
		keo.dayleo = vines;
		// The blade sits 1 unit right of the scissors at z 1, with a 0.5 by 0.5 collider.
		phancat cut = menu.keocat.Child(H.O("blade", 1, 0, "c"), 1).W<phancat>();
		cut.GetComponent<Collider2D>().size = new Vector2(0.5f, 0.5f);
		cut.objKeo = menu.keocat;
		CsChoiMangNhen choi = cut.choi.W<CsChoiMangNhen>();
		cut.choi.transform.position = new Vector3(0, -5, 0);
		choi.magnhen = new[] { H.O("mangnhen1", 10, -5, "c"), H.O("mangnhen2", 20, -5, "c") };
		// boxquet is a child of choi at z 1 and sits at choi's own x and y, so dragging choi onto
		// a web puts the box on it.
		PhanQuet quet = cut.choi.Child(choi.boxquet, 1).W<PhanQuet>();
		choi.boxquet.transform.position = new Vector3(0, -5, 1);
		choi.boxquet.GetComponent<Collider2D>().enabled = true;
		quet.Choi = cut.choi;
		boxBuocNhoCo box = quet.boxnhoco.W<boxBuocNhoCo>();
		// Five weeds at x 0 to 8, y -10, with disabled colliders.
		box.co = H.Row("co", 5, 0, -10);
		foreach (GameObject c in box.co) { c.tag = "co"; c.S<CsNhoCo>(); }
		thungrac bin = box.thungrac.W<thungrac>();
		box.thungrac.GetComponent<Collider2D>().enabled = true;
		bin.BinhnUoc.W<BinhTuoiCay>().enabled = false;
		foreach (GameObject g in new[] { keo.hd, choi.boxquet, quet.boxnhoco }) g.SetActive(false);

		Engine.Step();
		// Nothing is usable for 9.5 s; only then are the hint and the scissors' collider expected
		// on.
		Engine.Run(9.5f);
		Assert.True(keo.hd.activeSelf && menu.keocat.On());
		// Aiming 1 unit left of the vine lands the blade on it, and the 55-frame hold keeps it
		// there. The vine's collider goes off at once.
		H.Drag(menu.keocat, vines[0].P() - new Vector2(1, 0), 55);
		Assert.False(vines[0].On());
		Engine.Run(0.7f);
		H.Drag(menu.keocat, vines[1].P() - new Vector2(1, 0), 55);
		Engine.Run(1.1f);
		Assert.False(vines[1].activeSelf);
		// Cutting both vines destroys the scissors and shows choi's hint.
		Assert.True(menu.keocat == null && choi.hd.activeSelf);
		Engine.Run(1);
		H.Drag(cut.choi, choi.magnhen[0], 55);
		Engine.Run(0.7f);
		// A swept web shrinks to zero width.
		Assert.Equal(0f, choi.magnhen[0].transform.localScale.x);
		H.Drag(cut.choi, choi.magnhen[1], 55);
		Engine.Run(1.1f);
		Assert.True(choi == null && box.gameObject.activeSelf);
		Engine.Run(2);
		// Tapping box destroys it and turns the first weed's collider on.
		H.Tap(box.gameObject);
		Engine.Run(0.6f);
		Assert.True(box == null && box.co[0].On());
		// A weed dropped away from the bin returns to its row, from y -20 back to -10 within 0.3
		// s.
		H.Drag(box.co[0], new Vector2(0, -20));
		Engine.Run(0.3f);
		Assert.Equal(-10f, box.co[0].P().y, 3);
		// Each drop on the bin turns the bin's collider off. 1 s later the weed is destroyed and
		// the bin is on again for the next one.
		for (int i = 0; i < 5; i++)
		{
			H.Drag(box.co[i], bin.gameObject);
			Assert.False(bin.gameObject.On());
			Engine.Run(1);
			Assert.True(box.co[i] == null && bin.gameObject.On());
		}
		Engine.Run(3);
		// Three seconds after the fifth weed, the bin is gone and the watering can's script is
		// enabled.
		Assert.True(bin == null && bin.BinhnUoc.GetComponent<BinhTuoiCay>().enabled);
		H.NoErrors();
	}

	[Fact]
	public void FlowersAreWateredPickedAndTheBasketStartsThePotion()
	{
		H.Boot();
		H.Tien();
		CsRaVaoMenu menu = H.O("menu", -20, 0).W<CsRaVaoMenu>();
		menu.keocat.W<KeoCat>();
		BinhTuoiCay can = H.O("can", 0, 0, "d").W<BinhTuoiCay>();
		// The water box is a child of the can at z 1, with its collider on but the object
		// inactive.
		boxNuoc water = can.gameObject.Child(can.water, 1).W<boxNuoc>();
		can.water.transform.position = new Vector3(0, 0, 1);
		can.water.GetComponent<Collider2D>().enabled = true;
		can.water.SetActive(false);
		water.binhnuoc = can.gameObject;
		// The blooms sit far away with no colliders; only their scale is checked.
		water.hoa = H.Row("bloom", 4, 100, 100, "");
		GameObject[] spots = new GameObject[4];
		// Spots objhoa1 to objhoa4 sit at x 10, 20, 30, 40, y 0, with colliders on. Their names
		// count from 1.
		for (int i = 0; i < 4; i++) spots[i] = H.O("objhoa" + (i + 1), 10 * (i + 1), 0, "c");
		BtGioHoaa bt = water.btGioHoa.W<BtGioHoaa>();
		bt.enabled = false;
		GioHoaCs gio = bt.GioHoa.W<GioHoaCs>();
		bt.GioHoa.transform.position = new Vector3(0, -10, 0);
		bt.GioHoa.SetActive(false);
		gio.hoatrongGio = H.Row("trongGio", 4, 200, 0, "");
		gio.hoa = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			gio.hoa[i] = H.O("hoa" + (i + 1), 10 * (i + 1), -10, "d");
			gio.hoa[i].S<keohoanho>();
			gio.hoa[i].Child(H.O("la" + i, 300, 300));
		}
		chuyenbuocnauThuoc next = gio.chuuenbuoc.W<chuyenbuocnauThuoc>();
		next.enabled = false;
		gio.chuuenbuoc.SetActive(false);
		next.popUpNau.SetActive(false);

		Engine.Step(2);
		// The can is dragged to y 10 and tapped, and 0.6 s later it is expected back at y 0.
		H.Drag(can.gameObject, new Vector2(0, 10));
		Engine.Run(0.1f);
		H.Tap(can.gameObject);
		Engine.Run(0.6f);
		Assert.Equal(0f, can.gameObject.P().y, 3);
		for (int i = 0; i < 4; i++)
		{
			// Each bloom's scale is zeroed first, so a scale of 1 after 0.7 s can only come from
			// watering its spot.
			water.hoa[i].transform.localScale = new Vector3(0, 0, 0);
			H.Drag(can.gameObject, spots[i], 55);
			Engine.Run(0.7f);
			Assert.Equal(1f, water.hoa[i].transform.localScale.x);
		}
		// After four spots the can's animator is off. 1.5 s later bt is enabled with its collider
		// on.
		Assert.False(can.GetComponent<Animator>().enabled);
		Engine.Run(1.5f);
		Assert.True(bt.enabled && bt.gameObject.On());
		H.Tap(bt.gameObject);
		Assert.True(bt.GioHoa.activeSelf && bt.hdBam == null);
		Engine.Run(2.1f);
		// 2.1 s after the basket opens, the first flower's sorting order is expected to be 36.
		Assert.Equal(36, gio.hoa[0].GetComponent<SpriteRenderer>().sortingOrder);
		// A flower dropped away from the basket keeps its collider on.
		H.Drag(gio.hoa[0], new Vector2(10, -20));
		Engine.Run(0.3f);
		Assert.True(gio.hoa[0].On());
		foreach (GameObject h in gio.hoa)
		{
			H.Drag(h, bt.GioHoa);
			Engine.Run(0.7f);
		}
		// The fourth flower shows hoatrongGio[3]. 1 s later next is enabled. After 4.7 s more, lua
		// is shown, effect is destroyed and popUpNau is open.
		Assert.True(gio.hoatrongGio[3].activeSelf);
		Engine.Run(1);
		Assert.True(next.enabled && gio.chuuenbuoc.activeSelf);
		Engine.Run(4.7f);
		Assert.True(next.lua.activeSelf && next.effect == null);
		Assert.True(next.popUpNau.activeSelf);
		H.NoErrors();
	}

	[Fact]
	public void ThreeRightIngredientsAreStirredIntoThePotion()
	{
		H.Boot();
		GameObject tien = H.Tien();
		PopUpPhaThuoc pop = H.O("popUp").W<PopUpPhaThuoc>();
		pop.noithuoc.name = "noithuoc";
		pop.noithuoc.GetComponent<Collider2D>().enabled = true;
		pop.posnuoithuoc.position = new Vector3(0, 0, 0);
		NoiThuoc noi = pop.noithuoc.W<NoiThuoc>();
		noi.enabled = false;
		noi.cacthuoc = new GameObject[4];
		string[] names = { "thuoc2", "thuoc5", "thuoc7", "thuoc1" };
		for (int i = 0; i < 4; i++)
		{
			// Four potions at x 5, 8, 11, 14, y -8, with disabled colliders. Only the fourth,
			// thuoc1, is tagged thuocsai.
			noi.cacthuoc[i] = H.O(names[i], 5 + 3 * i, -8, "d");
			noi.cacthuoc[i].S<KeoThuocVaoNoi>();
		}
		noi.cacthuoc[3].tag = "thuocsai";
		// This replaces the name W gave it, which was its field name muong.
		noi.muong.name = "muoiNgoay";
		MuongNgoayThuoc muong = noi.muong.W<MuongNgoayThuoc>();
		muong.posStart.position = new Vector3(-8, 0, 0);
		CSLoThuocPhep lo = muong.lothuoc.W<CSLoThuocPhep>();
		lo.muoiNgoayThuoc = noi.muong;
		muong.lothuoc.transform.position = new Vector3(-8, 8, 0);
		lo.tien = tien;
		lo.popupphathuoc = pop.gameObject;
		foreach (GameObject g in new[] { noi.hd, noi.muong, muong.muong2, muong.lothuoc, lo.ketthuc }) g.SetActive(false);

		Engine.Step();
		// The pot is enabled and its hint shown after 2.7 s.
		Engine.Run(2.7f);
		Assert.True(noi.enabled && noi.hd.activeSelf);
		Engine.Run(1);
		// The wrong potion is refused: 0.3 s after the drop it is back at y -8 with its collider
		// on, and the hint is gone.
		H.Drag(noi.cacthuoc[3], pop.noithuoc);
		Engine.Run(0.3f);
		Assert.Equal(-8f, noi.cacthuoc[3].P().y, 3);
		Assert.True(noi.hd == null && noi.cacthuoc[3].On());
		// The spoon stays hidden while the three right potions go in. After the last one,
		// tichthuoc7 and the spoon appear.
		for (int i = 0; i < 3; i++)
		{
			H.Drag(noi.cacthuoc[i], pop.noithuoc);
			Assert.False(noi.muong.activeSelf);
			Engine.Run(0.7f);
		}
		Assert.True(noi.tichthuoc7.activeSelf && noi.muong.activeSelf);
		Engine.Run(0.8f);
		// Stirring the spoon on the pot shows muong2 within 0.4 s. After 3 s, the bottle and khoi
		// appear.
		H.Drag(noi.muong, pop.noithuoc);
		Engine.Run(0.4f);
		Assert.True(muong.muong2.activeSelf);
		Engine.Run(3);
		Assert.True(muong.lothuoc.activeSelf && muong.khoi.activeSelf);
		Engine.Run(2.6f);
		// The spoon dragged to the bottle destroys both spoon and popup within 3.1 s. 7.2 s later
		// ketthuc shows and the bottle's x scale is 0.
		H.Drag(noi.muong, muong.lothuoc);
		Engine.Run(3.1f);
		Assert.True(noi.muong == null && pop == null);
		Engine.Run(7.2f);
		Assert.True(lo.ketthuc.activeSelf);
		Assert.Equal(0f, lo.transform.localScale.x);
		H.NoErrors();
	}
}
