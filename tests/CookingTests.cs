/*
 * Three tests drive the Lv9 cooking and eating scenes. Two helpers make the props: Tool gives a
 * draggable object whose drag script starts disabled, and Zone gives a drop area whose sprite
 * starts transparent. Each test wires a chain in which one step's script holds the next step's
 * tool or zone. It hides what the chain should reveal, then drives the chain with waits, taps and
 * drags and asserts after each step.
 */
using UnityEngine;
using Xunit;

// Salmon, asparagus and plating, eating (Lv9).
public class CookingTests
{
	/// <summary>
	/// Adds KeoDauOliuLv9 when oil is true and KeoCacVatLv9 otherwise, disabled either way. The
	/// tests expect the chain to enable each tool when its turn comes, as checked for the salmon
	/// after Run(4.5f).
	/// </summary>
	static GameObject Tool(string name, float x, float y, bool oil = false)
	{
		GameObject go = H.O(name, x, y, "d");
		if (oil) go.W<KeoDauOliuLv9>().enabled = false; else go.W<KeoCacVatLv9>().enabled = false;
		return go;
	}

	/// <summary>
	/// Alpha 0 makes the zone's sprite invisible. The salmon test expects DoDau's alpha to reach 1,
	/// to two decimals, once the three seasonings are done.
	/// </summary>
	static GameObject Zone(string name, float x, float y)
	{
		GameObject go = H.O(name, x, y, "d");
		go.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		return go;
	}

	[Fact]
	public void TheSalmonIsSeasonedOiledAndBaked()
	{
		H.Boot();
		H.Tien();
		StartLv9 start = H.O("StartLv9", -5, 5).W<StartLv9>();
		start.ca = Tool("CaHoi", 0, 0);
		GameObject plate = H.O("boxKeoDia", 5, 0, "c");
		DiaCaBanDau dia = plate.W<DiaCaBanDau>();
		// The plate and the salt, pepper and oil zones all sit at (5, 0), so every seasoning tool
		// below is dropped on that same point.
		dia.slat = Tool("Muoi", 0, -5);
		RacMuoiCaBanDau muoi = (dia.boxMuoiRac = Zone("RacMuoi", 5, 0)).W<RacMuoiCaBanDau>();
		muoi.loTieu = Tool("TieuBac", 3, -5);
		RacTieuCaBanDau tieu = (muoi.boxtieu = Zone("RacTieu", 5, 0)).W<RacTieuCaBanDau>();
		tieu.chaiDau = Tool("DauAn", 6, -5, true);
		DoDauAnCaBanDau dau = (tieu.boxChaiDau = Zone("DoDau", 5, 0)).W<DoDauAnCaBanDau>();
		dau.lo.transform.position = new Vector3(15, 0, 0);
		LoNuongCa lo = dau.lo.W<LoNuongCa>();
		lo.enabled = false;
		lo.boxkeoDia = plate;
		KeoDiaVaoLo keoDia = plate.W<KeoDiaVaoLo>();
		keoDia.enabled = false;
		keoDia.LoBanh = dau.lo;
		lo.posDIa.position = new Vector3(15, 1, 0);
		lo.btOnOff.transform.position = new Vector3(15, -5, 0);
		BtOnOffMay may = lo.btOnOff.W<BtOnOffMay>();
		may.enabled = false;
		ThotBam thot = may.thot.W<ThotBam>();
		thot.cacvat = H.Row("vat", 4, 300, 300, "");
		thot.pos = new Transform[4];
		for (int i = 0; i < 4; i++) thot.pos[i] = thot.cacvat[i].transform;
		foreach (GameObject g in new[] { lo.cuamo, may.kinhHong, may.thot, may.caChin }) g.SetActive(false);

		Engine.Step();
		Engine.Run(4.5f);
		Assert.True(start.ca.GetComponent<KeoCacVatLv9>().enabled && start.tien.GetComponent<AudioSource>().enabled);
		Engine.Step();
		// After the drop on the plate, the salmon is expected at the plate's x of 5.
		H.Drag(start.ca, plate);
		Engine.Run(0.5f);
		Assert.Equal(5f, start.ca.P().x, 3);
		Engine.Run(1.1f);
		Assert.Null(plate.GetComponent<DiaCaBanDau>());
		Assert.True(dia.slat.GetComponent<KeoCacVatLv9>().enabled);
		Engine.Step();
		// The tools go in the chain's order: salt, pepper, then oil.
		foreach (GameObject step in new[] { dia.slat, muoi.loTieu, tieu.chaiDau })
		{
			H.Drag(step, new Vector2(5, 0), step == tieu.chaiDau ? 205 : 105);
			Assert.False(step.On());
			Engine.Run(1.4f);
		}
		Assert.Equal(1f, dau.GetComponent<SpriteRenderer>().color.a, 2);
		Assert.False(tieu.chaiDau.GetComponent<KeoDauOliuLv9>().hd2.activeSelf);
		Assert.True(lo.enabled);
		Engine.Run(0.5f);
		H.Tap(dau.lo);
		Assert.True(lo.cuamo.activeSelf && !lo.cuadong.activeSelf);
		Engine.Run(0.6f);
		// Dropping the plate in the oven must put both plate and salmon at y 1, posDIa's y, so the
		// salmon moves with the plate.
		H.Drag(plate, dau.lo);
		Engine.Run(1);
		Assert.Equal(1f, plate.P().y, 3);
		Assert.Equal(1f, start.ca.P().y, 3);
		// This tap is given by position, at the oven's point (15, 0), and must bring the closed
		// door back.
		H.Tap(new Vector2(15, 0));
		Assert.True(lo.cuadong.activeSelf);
		Engine.Run(1.1f);
		H.Tap(may.gameObject);
		Assert.True(may.kinhHong.activeSelf);
		Engine.Run(3.1f);
		Assert.True(may.thot.activeSelf && may.caChin.activeSelf && may.cachuachin == null);
		H.NoErrors();
	}

	[Fact]
	public void TheAsparagusIsCutCookedPlatedAndTheFishServed()
	{
		H.Boot();
		H.Tien();
		ThotBam thot = H.O("ThotBam").W<ThotBam>();
		thot.cacvat = H.Row("vat", 4, 0, 0, "d");
		thot.pos = new Transform[4];
		for (int i = 0; i < 4; i++) thot.pos[i] = thot.cacvat[i].transform;
		// The knife is the third of the four board items, so thot.pos[2] is its own starting
		// Transform.
		GameObject dao = thot.cacvat[2];
		dao.W<KeoDaoCatLv9>().enabled = false;
		BoxCatMang cat = H.WorkBox(dao, dao.GetComponent<KeoDaoCatLv9>().boxCat, "MangTay", 1, 1).W<BoxCatMang>();
		cat.dao = dao;
		cat.nua1 = H.O("NuaMang1", 0, -5, "d");
		cat.nua2 = H.O("NuaMang2", 2, -5, "d");
		foreach (GameObject n in new[] { cat.nua1, cat.nua2 }) n.W<KeoMangCat>().enabled = false;
		GameObject pan = H.O("ObjChao", 10, -10, "d");
		// chao sits at the pan's own point (10, -10), where both halves are dropped.
		ChaoMangTay chao = pan.Child(H.O("chao", 10, -10, "c")).W<ChaoMangTay>();
		ToiBam toi = chao.toi.W<ToiBam>();
		toi.enabled = false;
		chao.toi.transform.position = new Vector3(4, -5, 0);
		toi.dao = dao;
		toi.toibamnat.name = "ToiBamNat";
		toi.toibamnat.W<KeoCacVatLv9>().enabled = false;
		chao.dauOliu = Tool("DauAn", 6, -5, true);
		chao.boxdauOliu.transform.position = new Vector3(10, -10, 0);
		chao.boxdauOliu.GetComponent<Collider2D>().enabled = true;
		DoDauAnMangTay doDau = chao.boxdauOliu.W<DoDauAnMangTay>();
		doDau.datchaolenbep = pan;
		KeoChaoLenBep len = pan.W<KeoChaoLenBep>();
		len.enabled = false;
		// BoxDatChao shares (10, -20) with the salt and pepper zones, so the pan and both
		// seasonings are dropped on one point.
		H.O("BoxDatChao", 10, -20, "c");
		len.btBatBep.transform.position = new Vector3(-5, -20, 0);
		BtBatBepMang bep = len.btBatBep.W<BtBatBepMang>();
		bep.enabled = false;
		bep.lomuoi = Tool("Muoi", 0, -15);
		RacMuoiMangTay muoi = Zone("RacMuoi", 10, -20).W<RacMuoiMangTay>();
		muoi.GetComponent<Collider2D>().enabled = true;
		muoi.loTieu = Tool("TieuBac", 2, -15);
		// mangchin holds two sprites in the same order as mangtaychuachin; after the salt drop,
		// hiennua2 must show mangchin[1].
		muoi.toi = new[] { chao.toitrongchao };
		muoi.mangtaychuachin = new[] { chao.hiennua1, chao.hiennua2 };
		muoi.mangchin = H.Sprites(2);
		RacTieuMangTay tieu = Zone("RacTieu", 10, -20).W<RacTieuMangTay>();
		tieu.GetComponent<Collider2D>().enabled = true;
		tieu.bttatBep = bep.gameObject;
		tieu.chaiSua.name = "HopSuaDoMang";
		tieu.chaiSua.transform.position = new Vector3(4, -15, 0);
		tieu.chaiSua.W<KeoCacVatLv9>();
		DiaHoanThien dia = bep.diaHoanTien.W<DiaHoanThien>();
		dia.thot = thot.gameObject;
		dia.ObjChao = pan;
		GameObject fish = H.O("caChin", 8, 5, "d");
		fish.W<KeoCaChin>().enabled = false;
		dia.cachin = fish;
		BtOnOffMay may = H.O("BtOnOffMay", 15, 5, "d").W<BtOnOffMay>();
		may.cachin = fish;
		dia.bttatbep = may.gameObject;
		foreach (GameObject g in new[] { cat.objMagCat, chao.hiennua1, chao.hiennua2, toi.toibamnat, chao.toitrongchao, chao.boxdauOliu, bep.lua, bep.diaHoanTien, tieu.chaiSua, tieu.suado, dia.backchuyen, dia.cachintrongdia }) g.SetActive(false);

		Engine.Step();
		Engine.Run(3.1f);
		Assert.True(dao.GetComponent<KeoDaoCatLv9>().enabled && dao.On());
		H.Sweep(dao, 1);
		Assert.True(GameObject.Find("MangTay") == null && cat.objMagCat.activeSelf && !dao.GetComponent<KeoDaoCatLv9>().hd2.activeSelf);
		Engine.Run(0.8f);
		foreach (GameObject n in new[] { cat.nua1, cat.nua2 }) { H.Drag(n, new Vector2(10, -10)); Engine.Run(0.6f); }
		Engine.Run(1);
		Assert.True(chao.hiennua1.activeSelf && chao.hiennua2.activeSelf && toi.enabled);
		Engine.Step();
		H.Tap(toi.gameObject);
		Engine.Run(0.6f);
		Assert.True(dao.On());
		// The knife is dragged to one unit left of the crushed garlic. By the end of the drag the
		// knife must be destroyed and toibamnat shown.
		H.Drag(dao, toi.toibamnat.P() - new Vector2(1, 0), 55);
		Assert.True(dao == null && toi.toibamnat.activeSelf);
		Engine.Run(1.1f);
		Assert.True(toi == null);
		Engine.Step();
		H.Drag(toi.toibamnat, new Vector2(10, -10));
		Engine.Run(0.6f);
		Assert.True(chao.toitrongchao.activeSelf && chao.boxdauOliu.activeSelf && chao.dauOliu.On());
		Engine.Run(1);
		Assert.Null(chao.GetComponent<Collider2D>());
		H.Drag(chao.dauOliu, new Vector2(10, -10), 85);
		Assert.True(chao.dauOliu == null);
		Engine.Run(2.4f);
		// doDau is a local, so its comparing equal to null means the oil zone was destroyed before
		// the pan's drag script was enabled.
		Assert.True(doDau == null && len.enabled);
		Engine.Step();
		H.Drag(pan, new Vector2(10, -20));
		Engine.Run(0.6f);
		Assert.True(bep.enabled);
		Engine.Step();
		H.Tap(bep.gameObject);
		Assert.True(bep.lua.activeSelf);
		Engine.Run(1.1f);
		H.Drag(bep.lomuoi, new Vector2(10, -20), 85);
		Assert.True(bep.lomuoi == null && chao.hiennua2.GetComponent<SpriteRenderer>().sprite == muoi.mangchin[1]);
		Engine.Run(1.4f);
		H.Drag(muoi.loTieu, new Vector2(10, -20), 85);
		Engine.Run(1.4f);
		Assert.True(tieu.chaiSua.activeSelf);
		Engine.Run(0.1f);
		H.Drag(tieu.chaiSua, new Vector2(10, -20));
		Engine.Run(3.6f);
		// tieu compares equal to null, yet tieu.chaiSua is read on the same line. This only works
		// because the reference remains while its object is destroyed.
		Assert.True(tieu == null && tieu.chaiSua == null && bep.gameObject.On());
		H.Tap(bep.gameObject);
		Assert.False(bep.lua.activeSelf);
		Engine.Run(2.1f);
		Assert.True(dia.gameObject.activeSelf && pan.On());
		H.Drag(pan, dia.gameObject);
		Engine.Run(3.6f);
		// The plate's asparagus scale x must be exactly 1, since the compare has no tolerance.
		Assert.True(pan == null && dia.mangtrongdia.transform.localScale.x == 1 && may.gameObject.On());
		H.Tap(may.gameObject);
		Engine.Run(1.1f);
		Assert.True(fish.On());
		H.Drag(fish, dia.gameObject);
		Engine.Run(1);
		Assert.True(dia.backchuyen.activeSelf && dia.cachintrongdia.activeSelf && fish == null);
		H.NoErrors();
	}

	[Fact]
	public void TheBabyEatsThreePiecesAndDrinks()
	{
		H.Boot();
		H.Tien();
		ChuyenSangAn an = H.O("backchuyen").W<ChuyenSangAn>();
		an.miengca = new GameObject[3];
		// The three pieces are placed at x 0, 2 and 4, and each is tagged hoaqua; the cup made for
		// mieng has no tag.
		for (int i = 0; i < 3; i++) { an.miengca[i] = Tool("ca" + i, 2 * i, 0); an.miengca[i].tag = "hoaqua"; }
		an.cacVatHide = H.Row("hide", 2, 300, 300, "");
		an.cacVatShow = H.Row("show", 2, 300, 310, "");
		GameObject mouth = H.O("mieng", 5, 10, "c");
		BoxMiengBe mieng = mouth.W<BoxMiengBe>();
		mieng.mieng = mouth;
		mieng.cocNuoc = Tool("coc", 8, 0);
		foreach (GameObject g in an.cacVatShow) g.SetActive(false);
		mieng.ketthuc.SetActive(false);

		Engine.Step();
		Engine.Run(1);
		Assert.True(an.cacVatHide[0] == null && an.cacVatShow[1].activeSelf);
		Engine.Run(3.1f);
		Assert.Contains("VoTay", an.be.GetComponent<Animator>().triggers);
		Assert.True(an.miengca[0].On());
		// This drop is away from the mouth. After Run(0.3f) piece 0 is expected back at y 0, where
		// Tool placed it.
		H.Drag(an.miengca[0], new Vector2(0, -5));
		Engine.Run(0.3f);
		Assert.Equal(0f, an.miengca[0].P().y, 3);
		for (int i = 0; i < 3; i++)
		{
			// Each piece goes to the mouth in turn. The mouth is checked straight after the drop
			// and again after Run(1.5f), so it must recover before the next piece.
			H.Drag(an.miengca[i], mouth);
			Assert.False(mouth.On());
			Engine.Run(1.5f);
			Assert.True(mouth.On());
		}
		// an is a local, so its comparing equal to null means the ChuyenSangAn object was
		// destroyed after the third piece.
		Assert.True(an == null && mieng.cocNuoc.GetComponent<KeoCacVatLv9>().enabled);
		Engine.Step();
		H.Drag(mieng.cocNuoc, mouth);
		Engine.Run(2.6f);
		// After the drink, nuoc's scale x must be exactly 0.
		Assert.True(mieng.cocNuoc == null && mieng.nuoc.transform.localScale.x == 0);
		Assert.Contains("Cuoi", mieng.be.GetComponent<Animator>().triggers);
		Engine.Run(3);
		Assert.True(mieng.ketthuc.activeSelf);
		H.NoErrors();
	}
}
