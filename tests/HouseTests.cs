/*
 * Drives three Lv8 play-throughs: each test builds its scene objects in code, taps, drags and
 * sweeps them, and asserts state after timed engine runs. Every test calls H.Boot and H.Tien,
 * hides the objects the flow should reveal, then takes one Engine.Step before the first input. The
 * stages hand on through shared references. The dirt and cobweb brooms lead to the frog box, which
 * shows the wand button. The wand wakes the statue and the fountain and reveals the potion button,
 * and the potion test ends on the load object.
 */
using UnityEngine;
using Xunit;

// Sweeping, the wand and its spells, the cauldron (Lv8).
public class HouseTests
{
	/// <summary>
	/// Looks up each object by the tag followed by 0 to count - 1, so Spots("Dat", 3) gathers Dat0,
	/// Dat1 and Dat2; a name with no object leaves a null entry, since GameObject.Find returns null
	/// then.
	/// </summary>
	static GameObject[] Spots(string tag, int count)
	{
		GameObject[] spots = new GameObject[count];
		for (int i = 0; i < count; i++) spots[i] = GameObject.Find(tag + i);
		return spots;
	}

	[Fact]
	public void DirtGrassAndCobwebsAreClearedAndTheFrogsCaught()
	{
		H.Boot();
		H.Tien();
		BtChoiQuetRac rac = H.O("BtChoiQuetRac", -5, 0, "d").W<BtChoiQuetRac>();
		// The button row and vitri hold the same four objects, so each vitri transform is the
		// position of its button.
		rac.Bt = H.Row("bt", 4, 300, 300, "");
		rac.vitri = new Transform[4];
		for (int i = 0; i < 4; i++) rac.vitri[i] = rac.Bt[i].transform;
		ChoiQuet choi = rac.choiquet.W<ChoiQuet>();
		rac.choiquet.transform.position = new Vector3(0, 0, 0);
		// The dirt box gets its pieces by name from Spots and the broom it belongs to; the sweep
		// later checks that Dat2, the last of three, is gone.
		boxQuetRacLv8 box = H.WorkBox(rac.choiquet, choi.boxquet, "Dat", 1, 3).W<boxQuetRacLv8>();
		box.cacRac = Spots("Dat", 3);
		box.choiquet = rac.choiquet;
		CsNhoCoDaiLv8 co = H.O("CoDai", -5, -5, "d").W<CsNhoCoDaiLv8>();
		BtChoiQuetMangNhen nhen = H.O("BtChoiQuetMangNhen", -5, 5, "d").W<BtChoiQuetMangNhen>();
		ChoiQuet choi2 = nhen.choiquet.W<ChoiQuet>();
		nhen.choiquet.transform.position = new Vector3(0, 5, 0);
		// The cobweb box is wired the same way with two saurang pieces, and its frog box sits at y
		// 15, above the frogs at y 10; the drop at (-3, 20) below is expected to miss it.
		boxQuetMangNhenLv8 box2 = H.WorkBox(nhen.choiquet, choi2.boxquet, "saurang", 1, 2).W<boxQuetMangNhenLv8>();
		box2.cacRac = Spots("saurang", 2);
		box2.choiquet = nhen.choiquet;
		box2.boxthaeck.transform.position = new Vector3(0, 15, 0);
		box2.boxthaeck.GetComponent<Collider2D>().enabled = true;
		BoxNhanEck eck = box2.boxthaeck.W<BoxNhanEck>();
		// The frog receiver starts disabled; the check after the cobweb sweep expects the flow to
		// have enabled it.
		eck.enabled = false;
		foreach (GameObject f in new[] { eck.eckk1, eck.eckk2 }) { f.tag = "Reu"; f.W<KeocacEck>().enabled = false; }
		eck.eckk1.transform.position = new Vector3(-3, 10, 0);
		eck.eckk2.transform.position = new Vector3(3, 10, 0);
		BtGayPhep gay = H.O("BtGayPhep", -5, 10, "d").W<BtGayPhep>();
		// The wand popup and both brooms start hidden, so the activeSelf checks show that a tap
		// revealed them.
		gay.choiquet.SetActive(false);
		foreach (GameObject g in new[] { rac.choiquet, nhen.choiquet }) g.SetActive(false);

		Engine.Step();
		// The long grass first: the cobweb button waits for the dirt too.
		H.Tap(co.gameObject);
		Engine.Run(1.6f);
		// After Engine.Run(1.6f) the grass object is destroyed, which Unity's == null reports,
		// while the cobweb button stays hidden and its menu is off its start x.
		Assert.True(co == null && !nhen.gameObject.On() && nhen.menu.P().x != nhen.posStartMenu.position.x);
		Engine.Run(3.3f);
		// A further Engine.Run(3.3f) brings the money sound and the dirt button.
		Assert.True(rac.tien.GetComponent<AudioSource>().isPlaying && rac.gameObject.On());
		H.Tap(rac.gameObject);
		Engine.Run(0.6f);
		Assert.True(rac.choiquet.activeSelf);
		Engine.Run(0.6f);
		// Three sweep strokes for three dirt pieces; Dat2 being gone confirms the last one.
		H.Sweep(rac.choiquet, 3);
		Assert.True(GameObject.Find("Dat2") == null);
		Engine.Run(1);
		// Once the broom is destroyed the cobweb button appears and its menu is back at the start
		// x.
		Assert.True(rac.choiquet == null && nhen.gameObject.On() && nhen.menu.P().x == nhen.posStartMenu.position.x);
		H.Tap(nhen.gameObject);
		Engine.Run(1.2f);
		H.Sweep(nhen.choiquet, 2);
		Assert.True(GameObject.Find("saurang1") == null);
		Engine.Run(2);
		// Clearing the second cobweb destroys that broom and enables the frog receiver.
		Assert.True(nhen.choiquet == null && eck.enabled);
		Engine.Step();
		// A drop away from the box sends the frog back; it is visible again 0.3 later.
		H.Drag(eck.eckk1, new Vector2(-3, 20));
		Engine.Run(0.3f);
		Assert.True(eck.eckk1.On());
		H.Drag(eck.eckk1, box2.boxthaeck);
		// One frog in the box is not enough for the wand button; the second delivery destroys that
		// frog and shows the button after Engine.Run(1.1f).
		Assert.False(gay.gameObject.On());
		H.Drag(eck.eckk2, box2.boxthaeck);
		Engine.Run(1.1f);
		Assert.True(eck.eckk2 == null && gay.gameObject.On());
		H.NoErrors();
	}

	[Fact]
	public void FiveGemsMakeTheWandThatWakesTheStatueAndTheFountain()
	{
		H.Boot();
		H.Tien();
		BtGayPhep bt = H.O("BtGayPhep", -5, 0, "c").W<BtGayPhep>();
		PopUpLamGayLv8 pop = bt.choiquet.W<PopUpLamGayLv8>();
		pop.ngoc = H.Row("ngoc", 5, 0, 0);
		GameObject[] slots = H.Row("slot", 5, 0, 5, "c");
		for (int i = 0; i < 5; i++)
		{
			pop.ngoc[i].W<KeoCacNgocVaoGay>().enabled = false;
			// Slot i is given gem i as its ngocchuan, so the loop below drops each gem on its own
			// match.
			slots[i].W<BoxNhanNgocGay>().ngocchuan = pop.ngoc[i];
		}
		GameObject wand = H.O("GayBanPhep", 0, -5, "d");
		KeoGayPhepLv8 gay = wand.W<KeoGayPhepLv8>();
		gay.popUpGay = bt.choiquet;
		BoxTuong tuong = H.O("Tuong", 10, -5, "c").W<BoxTuong>();
		BoxBePhunNuoc be = tuong.tuong2.W<BoxBePhunNuoc>();
		tuong.tuong2.transform.position = new Vector3(20, -5, 0);
		BtPhaThuoc pha = H.O("BtPhaThuoc", -5, 5, "d").W<BtPhaThuoc>();
		pha.choiquet.SetActive(false);
		// The popup, the wand's light and spell, the angel statue, the second statue hint and the
		// third water layer start hidden; the asserts expect the flow to turn each on.
		foreach (GameObject g in new[] { bt.choiquet, gay.quangsang, gay.phep, tuong.tuongthienthan, tuong.hdTuong2, be.nuoc3 }) g.SetActive(false);

		Engine.Step();
		H.Tap(bt.gameObject);
		Engine.Run(0.6f);
		Assert.True(pop.gameObject.activeSelf);
		Engine.Run(1.9f);
		for (int i = 0; i < 5; i++)
		{
			H.Drag(pop.ngoc[i], slots[i]);
			// A correct drop destroys the gem and hides its slot.
			Assert.True(pop.ngoc[i] == null && !slots[i].On());
		}
		// The light comes on with the fifth gem; Engine.Run(3.1f) later the popup and light are
		// destroyed, and 1.3 after that the wand popup is gone and the wand shows.
		Assert.True(gay.quangsang.activeSelf);
		Engine.Run(3.1f);
		Assert.True(gay.popUpGay == null && gay.quangsang == null);
		Engine.Run(1.3f);
		Assert.True(gay.gaypopUp == null && wand.On());
		H.Drag(wand, tuong.gameObject);
		// Dropping the wand on the statue shows the angel at once and hides the statue sprite;
		// after Engine.Run(1) the second statue and its hint appear and the wand is back at z
		// rotation 0.
		Assert.True(tuong.tuongthienthan.activeSelf && !tuong.GetComponent<SpriteRenderer>().enabled);
		Engine.Run(1);
		Assert.True(tuong.hdTuong2.activeSelf && tuong.tuong2.On());
		Assert.Equal(0f, wand.transform.eulerAngles.z, 3);
		H.Drag(wand, tuong.tuong2);
		Engine.Run(3.1f);
		// The second drop uses up the wand and starts the fountain: the third water layer and the
		// effect show, and the upper water is at x scale 1.
		Assert.True(wand == null && be.nuoc3.activeSelf && be.effectgiaidc.activeSelf);
		Assert.Equal(1f, be.nuocTren.transform.localScale.x);
		Engine.Run(2.5f);
		// The potion button appears Engine.Run(2.5f) later, where the potion test picks up.
		Assert.True(pha.gameObject.On());
		H.NoErrors();
	}

	/// <summary>
	/// Runs twice, once with the fountain bottle's second hint removed, so the flow must finish
	/// without it.
	/// </summary>
	[Theory, InlineData(false), InlineData(true)]
	public void ThreePotionsAreBrewedStirredBottledAndPouredIntoTheFountain(bool hintLeftOut)
	{
		H.Boot();
		GameObject tien = H.Tien();
		BtPhaThuoc bt = H.O("BtPhaThuoc", -5, 0, "c").W<BtPhaThuoc>();
		GameObject pop = bt.choiquet;
		GameObject pot = pop.Child(H.O("NoiDun", 0, 5, "c"));
		NoiDunPhepLv8 noi = pot.W<NoiDunPhepLv8>();
		// The pot's water stages and three ticks are built off to one side; tick i is what bottle
		// i turns on.
		noi.nuoctrongnoi = H.Row("nuoc", 4, 300, 300, "");
		noi.dautick = H.Row("tick", 3, 300, 310, "");
		GameObject[] lo = H.Row("LoThuoc", 3, 0, 0, "d", pop);
		for (int i = 0; i < 3; i++)
		{
			// Bottles are named LoThuoc1 to LoThuoc3, one-based, while their array index runs 0 to
			// 2.
			lo[i].name = "LoThuoc" + (i + 1);
			lo[i].W<KeoCacLoThuoc>();
			H.Row("lo" + i, 3, 400 + 10 * i, 400, "", lo[i]);
		}
		noi.muong.name = "MuoiNgoay";
		noi.muong.transform.position = new Vector3(-8, 0, 0);
		KeoMuongNgayThuoc muong = noi.muong.W<KeoMuongNgayThuoc>();
		muong.lodugthuoc.transform.position = new Vector3(-8, 8, 0);
		LoNuocTienDoSanPham sp = muong.lodugthuoc.W<LoNuocTienDoSanPham>();
		sp.enabled = false;
		sp.popUp = pop;
		sp.chaithuocPhu.transform.position = new Vector3(8, -8, 0);
		KeoLoDoThuocVaoDaiPhun phun = sp.chaithuocPhu.W<KeoLoDoThuocVaoDaiPhun>();
		phun.bephun.name = "BePhun";
		phun.bephun.transform.position = new Vector3(20, -8, 0);
		phun.cacthaydoi = H.Sprites(4);
		phun.tien = tien;
		if (hintLeftOut) phun.hd2 = null;
		// The popup, spoon, spoon animation, fountain bottle, load object and flower effect all
		// start hidden.
		foreach (GameObject g in new[] { pop, noi.muong, muong.muongANi, sp.chaithuocPhu, phun.load, phun.hoamoc }) g.SetActive(false);

		Engine.Step();
		H.Tap(bt.gameObject);
		Engine.Run(0.7f);
		Assert.True(pop.activeSelf && lo[0].On());
		for (int i = 0; i < 3; i++)
		{
			H.Drag(lo[i], pot);
			// While a bottle pours the pot is hidden; Engine.Run(2.7f) later the bottle is
			// destroyed, its tick is on and the pot is back.
			Assert.False(pot.On());
			Engine.Run(2.7f);
			Assert.True(lo[i] == null && noi.dautick[i].activeSelf && pot.On());
		}
		Engine.Run(0.9f);
		// The spoon appears after the third tick.
		Assert.True(noi.muong.activeSelf);
		Engine.Step();
		H.Drag(noi.muong, pot);
		Engine.Run(5.1f);
		// Stirring for Engine.Run(5.1f) destroys the spoon animation, fills the spoon and enables
		// the progress bottle script that was switched off during setup.
		Assert.True(muong.muongANi == null && muong.nuoctrongmuong.activeSelf && sp.enabled);
		Engine.Step();
		H.Drag(noi.muong, muong.lodugthuoc);
		Engine.Run(7.1f);
		// Unity's == null is true for a destroyed object while the C# reference can still read its
		// fields, so sp.chaithuocPhu is checked after sp is gone.
		Assert.True(pop == null && sp == null && sp.chaithuocPhu.activeSelf);
		Engine.Step();
		H.Drag(sp.chaithuocPhu, phun.bephun);
		Engine.Run(4);
		// Pouring into the fountain switches its background to the first sprite of cacthaydoi,
		// shows the flowers and fires the fairy's noi trigger.
		Assert.True(phun.bg.GetComponent<SpriteRenderer>().sprite == phun.cacthaydoi[0] && phun.hoamoc.activeSelf);
		Assert.Contains("noi", tien.GetComponent<Animator>().triggers);
		Engine.Run(4.5f);
		// The load object shows Engine.Run(4.5f) later, ending the level.
		Assert.True(phun.load.activeSelf);
		H.NoErrors();
	}
}
