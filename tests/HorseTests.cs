/*
 * Plays three horse scenes through input. The first rings the bell on NguaBuon, brushes with paste
 * from the tube, gives the drink at the mouth and brushes the coat away. The second showers the
 * horse and feeds it four fruits. The third drops five items on their targets, sends the carriage
 * and drags the horse to a box. Positions are chosen so that each drag's end point lands on the
 * object a step needs.
 */
using UnityEngine;
using Xunit;

// Bell, teeth, drink and fur; shower and fruit; reins and carriage.
public class HorseTests
{
	[Fact]
	public void TheHorseIsCheeredBrushedGivenItsDrinkAndGroomed()
	{
		H.Boot();
		H.Tien();
		ThanhMenuLv4 menu = H.O("menu").W<ThanhMenuLv4>();
		menu.Bt = H.Row("bt", 4, 300, 300, "");
		menu.BtChuong.transform.position = new Vector3(0, 0, 0);
		KeoChuong bell = menu.BtChuong.W<KeoChuong>();
		// NguaBuon is not kept; it sits at (10, 0), the end point of the bell's drag.
		H.O("NguaBuon", 10, 0, "c");
		BtChaiRang bt = bell.btbanchai.W<BtChaiRang>();
		bt.enabled = false;
		bt.tuypkem.transform.position = new Vector3(3, -5, 0);
		keotuypkemDanhRang tuyp = bt.tuypkem.W<keotuypkemDanhRang>();
		GameObject brush = tuyp.banchai;
		brush.transform.position = new Vector3(0, -5, 0);
		keoBanChaiDanhRang chai = brush.W<keoBanChaiDanhRang>();
		// The brush and the tube share one paste object.
		chai.Kemtrenbanchai = tuyp.Kemtrenbanchai;
		// The paste is a child of the brush, 1 unit above it at (0, -4), with its collider on.
		GameObject paste = brush.Child(tuyp.Kemtrenbanchai);
		paste.name = "KemTrenBanChai";
		paste.transform.position = new Vector3(0, -4, 0);
		paste.GetComponent<Collider2D>().enabled = true;
		CsKemTrenBanChai kem = paste.W<CsKemTrenBanChai>();
		kem.banchai = brush;
		kem.bot.S<ParticleSystem>();
		GameObject mouth = H.O("MiegNgua", 20, 0, "c");
		NuocTien nuoc = kem.btthuoc.W<NuocTien>();
		kem.btthuoc.transform.position = new Vector3(6, -5, 0);
		CsChaiLong fur = nuoc.btChaiLong.W<CsChaiLong>();
		nuoc.btChaiLong.transform.position = new Vector3(9, -5, 0);
		GameObject coat = H.O("bomnguaroi", 30, 0, "c");
		foreach (GameObject g in new[] { kem.bot, bt.objChaiRang, fur.menu2, nuoc.chaiko }) g.SetActive(false);

		Engine.Step();
		Engine.Run(6.3f);
		Assert.True(bell.gameObject.On() && bell.hd1.activeSelf);
		// Dropping the bell fires Rung and turns its sound on at once. 3.1 s later the sound is
		// off and bt is enabled.
		H.Drag(bell.gameObject, new Vector2(10, 0));
		Assert.Contains("Rung", bell.GetComponent<Animator>().triggers);
		Assert.True(bell.GetComponent<AudioSource>().enabled);
		Engine.Run(3.1f);
		Assert.False(bell.GetComponent<AudioSource>().enabled);
		Assert.True(bt.enabled);
		Engine.Step();
		H.Tap(bt.gameObject);
		Engine.Run(2.5f);
		H.Drag(tuyp.gameObject, paste);
		Engine.Run(2.6f);
		Assert.True(tuyp == null && brush.On() && paste.On());
		// The brush goes to (20, -1), so the paste 1 unit above it ends at (20, 0) on the mouth.
		// The foam starts at once and does not loop.
		H.Drag(brush, new Vector2(20, -1), 55);
		Assert.True(kem.bot.activeSelf && !kem.bot.GetComponent<ParticleSystem>().loop);
		Engine.Run(1);
		Assert.True(brush == null && nuoc.gameObject.On());
		H.Drag(nuoc.gameObject, mouth);
		Engine.Run(3.6f);
		// After the drink, the mouth shows MiengCuoi and the empty bottle appears.
		Assert.True(nuoc == null && mouth.GetComponent<SpriteRenderer>().sprite == nuoc.MiengCuoi);
		Assert.True(nuoc.chaiko.activeSelf && fur.gameObject.On());
		// A 35-frame hold over the coat is not enough and the fur tool stays usable. A 75-frame
		// hold fades the coat to alpha 0 or below, and 1 s later menu2 shows.
		H.Drag(fur.gameObject, coat, 35);
		Engine.Run(0.3f);
		Assert.True(fur.gameObject.On());
		H.Drag(fur.gameObject, coat, 75);
		Assert.True(coat.GetComponent<SpriteRenderer>().color.a <= 0);
		Engine.Run(1);
		Assert.True(fur.menu2.activeSelf);
		H.NoErrors();
	}

	[Fact]
	public void TheHorseIsShoweredAndEatsFourFruits()
	{
		H.Boot();
		H.Tien();
		ThanhMenu2 menu2 = H.O("menu2").W<ThanhMenu2>();
		menu2.Bt = H.Row("bt", 4, 300, 300, "");
		GameObject shower = menu2.BtVoiSen;
		shower.transform.position = new Vector3(0, 0, 0);
		VoiTamNgua voi = shower.W<VoiTamNgua>();
		// BocNuoc is a child of the shower at z 1, with its collider on but the object inactive.
		BoxTamNgua box = shower.Child(voi.BocNuoc, 1).W<BoxTamNgua>();
		voi.BocNuoc.transform.position = new Vector3(0, 0, 1);
		voi.BocNuoc.GetComponent<Collider2D>().enabled = true;
		box.voiTam = shower;
		GameObject horse = H.O("BanNgua", 10, 0, "c");
		BtGioQua gio = voi.nutGioQua.W<BtGioQua>();
		gio.enabled = false;
		gio.transform.position = new Vector3(-5, 0, 0);
		// Five fruits at x 0 to 8, y -5, tagged hoaqua, with colliders and scripts disabled.
		gio.cacqua = H.Row("qua", 5, 0, -5);
		foreach (GameObject q in gio.cacqua) { q.tag = "hoaqua"; q.S<keoHoaQua>().enabled = false; }
		gio.miengngua.transform.position = new Vector3(0, 5, 0);
		BoxMiengAn an = gio.miengngua.W<BoxMiengAn>();
		an.enabled = false;
		// The mouth's gioqua is the basket's own Gioqua, which is checked as destroyed at the end.
		an.gioqua = gio.Gioqua;
		an.btdaycuong.W<BtDayCuong>().enabled = false;
		foreach (GameObject g in new[] { voi.BocNuoc, voi.hd1, an.hd }) g.SetActive(false);

		Engine.Step();
		Engine.Run(3.3f);
		Assert.True(shower.On() && voi.hd1.activeSelf);
		// A 205-frame shower over the horse fades it to alpha 0 or below and destroys the hint.
		H.Drag(shower, horse, 205);
		Assert.True(box.hdTamNgua == null && horse.GetComponent<SpriteRenderer>().color.a <= 0);
		Engine.Run(1);
		Assert.True(gio.enabled && !voi.BocNuoc.activeSelf);
		Engine.Step();
		H.Tap(gio.gameObject);
		Engine.Run(2.1f);
		Assert.True(an.enabled && gio.cacqua[0].On());
		// A fruit dropped away from the mouth is back at y -5 after 0.3 s.
		H.Drag(gio.cacqua[0], new Vector2(0, -10));
		Engine.Run(0.3f);
		Assert.Equal(-5f, gio.cacqua[0].P().y, 3);
		// Only four fruits are fed. Afterwards the fifth's collider is off and the basket is back
		// at posStartGioQua's x.
		for (int i = 0; i < 4; i++)
		{
			H.Drag(gio.cacqua[i], gio.miengngua);
			Engine.Run(1.1f);
			Assert.False(gio.cacqua[i].activeSelf);
		}
		Assert.False(gio.cacqua[4].On());
		Assert.Equal(an.posStartGioQua.position.x, gio.Gioqua.transform.position.x);
		Engine.Run(1.5f);
		// 1.5 s later the basket is destroyed and BtDayCuong is enabled.
		Assert.True(an.gioqua == null && an.btdaycuong.GetComponent<BtDayCuong>().enabled);
		H.NoErrors();
	}

	[Fact]
	public void TheReinsAreMadeAndTheHorsePullsTheCarriageHome()
	{
		H.Boot();
		H.Tien();
		BtDayCuong day = H.O("BtDayCuong", -5, 0, "d").W<BtDayCuong>();
		popDayCuong pop = day.popUpLamDayCuog.W<popDayCuong>();
		// Five items at x 0 to 8, y 0. Item i's target goes to (2i, 5) with its collider on and
		// names item i as the one it takes.
		pop.cacvatke0 = H.Row("vat", 5, 0, 0);
		for (int i = 0; i < 5; i++)
		{
			KeoThaItemLamDayCuong vat = pop.cacvatke0[i].W<KeoThaItemLamDayCuong>();
			vat.enabled = false;
			vat.vatdich.transform.position = new Vector3(2 * i, 5, 0);
			vat.vatdich.GetComponent<Collider2D>().enabled = true;
			vat.vatdich.W<CsNhanVatDayCuong>().vatnhan = pop.cacvatke0[i];
		}
		BtXLamDayCuog x = H.O("BtXLamDayCuog").W<BtXLamDayCuog>();
		x.popUpKem = day.popUpLamDayCuog;
		btXeNgua xe = x.BtXe.W<btXeNgua>();
		xe.enabled = false;
		x.BtXe.transform.position = new Vector3(-10, 0, 0);
		keongua ngua = xe.ngua.W<keongua>();
		ngua.enabled = false;
		// The box at (20, 20) is where the horse is dragged at the end.
		H.O("box", 20, 20, "c");
		foreach (GameObject g in new[] { day.popUpLamDayCuog, pop.nguavui, x.daycuongxin, xe.xeto, ngua.load }) g.SetActive(false);

		Engine.Step();
		H.Tap(day.gameObject);
		Engine.Run(0.5f);
		Assert.True(pop.gameObject.activeSelf);
		Engine.Run(1.1f);
		// Each item is dropped on its own target. 1 s later nguabuon is destroyed and nguavui is
		// shown.
		for (int i = 0; i < 5; i++) H.Drag(pop.cacvatke0[i], new Vector2(2 * i, 5));
		Engine.Run(1);
		Assert.True(pop.nguabuon == null && pop.nguavui.activeSelf);
		Engine.Run(3.7f);
		// 3.7 s later the popup is destroyed, daycuongxin is shown and the carriage button is
		// enabled.
		Assert.True(x.popUpKem == null && x.daycuongxin.activeSelf && xe.enabled);
		Assert.True(xe.xeto.activeSelf);
		Engine.Run(1.1f);
		H.Tap(xe.gameObject);
		Engine.Run(6.1f);
		// 6.1 s after the carriage tap, xeto sits at postarGetXe's x and the horse's script is on.
		Assert.Equal(xe.postarGetXe.position.x, xe.xeto.transform.position.x);
		Assert.True(ngua.enabled);
		Engine.Run(1.1f);
		H.Drag(ngua.gameObject, new Vector2(20, 20));
		Engine.Run(5.4f);
		// 5.4 s after the horse is dragged onto the box, load is shown and quangsang is hidden.
		Assert.True(ngua.load.activeSelf && !ngua.quangsang.activeSelf);
		H.NoErrors();
	}
}
