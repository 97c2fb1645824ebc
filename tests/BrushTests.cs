/*
 * Three tests drive the toothbrush-making, toothpaste-making and brushing scenes; the last one
 * runs twice as an xUnit Theory. Each test places objects at chosen coordinates, wires the
 * scripts' fields and hides the objects the scripts should reveal. It then alternates Engine.Run
 * waits with taps and drags, and asserts on what appears, moves or is destroyed. Two helpers serve
 * the paste test: Pourer prepares one pouring step from a menu button, and Effects hides the
 * particle objects of each step.
 */
using UnityEngine;
using Xunit;

// Toothbrush making, toothpaste making, brushing and combing.
public class BrushTests
{
	[Fact]
	public void TheToothbrushIsAssembledGluedAndTrimmed()
	{
		H.Boot();
		GameObject tien = H.Tien();
		ChonLamBanChai chon = H.O("ChonLamBanChai", -10, 0, "d").W<ChonLamBanChai>();
		chon.Tien = tien;
		CSPopUpLamBanChai pop = chon.popoUpLamBanChai.W<CSPopUpLamBanChai>();
		pop.cacdo = H.Row("do", 2, 0, 0);
		GameObject[] parts = { pop.cacdo[0], pop.cacdo[1], pop.nut };
		pop.nut.transform.position = new Vector3(4, 0, 0);
		// Parts 0 and 1 are dragged through KeoDoVat and the button (part 2) through KeoNut. Box i
		// sits at (2i, 5) and is linked back to part i, and each part's posStart is its own
		// starting point.
		for (int i = 0; i < 3; i++)
		{
			GameObject box = H.O("box" + i, 2 * i, 5, "c");
			if (i < 2)
			{
				KeoDoVat vat = parts[i].W<KeoDoVat>();
				vat.vitriTarGet = box;
				vat.posStart.position = parts[i].transform.position;
				box.S<boxNhanVat>().TarGetObj = parts[i];
			}
			else
			{
				KeoNut nut = parts[i].W<KeoNut>();
				nut.vitriTarGet = box;
				nut.posStart.position = parts[i].transform.position;
				box.S<boxNhanNutBam>().TarGetObj = parts[i];
			}
			parts[i].GetComponent<MonoBehaviour>().enabled = false;
		}
		CsLoKeo keo = H.O("LoKeo", 9, 0, "d").W<CsLoKeo>();
		keo.BanChai.name = "ThanBanChai";
		keo.Points = new Transform[5];
		keo.pointEff = new Transform[4];
		for (int i = 0; i < 5; i++) keo.Points[i] = H.O("point" + i, 9, 20 + i).transform;
		// pointEff reuses the first four of the five Points rather than separate marks.
		for (int i = 0; i < 4; i++) keo.pointEff[i] = keo.Points[i];
		keo.keoCat.transform.position = new Vector3(12, 0, 0);
		CsKeoCat cat = keo.keoCat.W<CsKeoCat>();
		cat.enabled = false;
		BoxcatLong box2 = keo.keoCat.Child(cat.boxCat, 1).W<BoxcatLong>();
		// The scissors sit at (12, 0) and their box one unit to the right at (13, 0), with a small
		// collider. If the box moves with the scissors, the drag to (19, 0) below brings it onto
		// longthua at (20, 0).
		cat.boxCat.transform.position = new Vector3(13, 0, 1);
		cat.boxCat.GetComponent<Collider2D>().enabled = true;
		cat.boxCat.GetComponent<Collider2D>().size = new Vector2(0.5f, 0.5f);
		box2.longthua.name = "longthua";
		box2.longthua.transform.position = new Vector3(20, 0, 0);
		box2.keo = keo.keoCat;
		BtXPopBanChai x = H.O("BtXPopBanChai").W<BtXPopBanChai>();
		x.PopUpBanChai = chon.popoUpLamBanChai;
		x.mayLamkem.W<ChonLamKemDanhRang>().enabled = false;
		foreach (GameObject g in new[] { chon.popoUpLamBanChai, chon.hd, cat.boxCat }) g.SetActive(false);

		Engine.Step();
		Engine.Run(6);
		H.Tap(chon.gameObject);
		Assert.True(pop.gameObject.activeSelf && chon.hd == null);
		Engine.Run(3.1f);
		// This drop is short of any box. After Run(0.3f) part 0 is expected back at y 0, its
		// posStart, to three decimal places.
		H.Drag(parts[0], new Vector2(0, -5));
		Engine.Run(0.3f);
		Assert.True(parts[0].On());
		Assert.Equal(0f, parts[0].P().y, 3);
		for (int i = 0; i < 3; i++)
		{
			// Each part is dropped on its own box at (2i, 5), and with no Run in between it must
			// already sit at that box's x.
			H.Drag(parts[i], new Vector2(2 * i, 5));
			Assert.Equal(2 * i, parts[i].P().x, 3);
		}
		Engine.Run(1.1f);
		Assert.True(keo.BanChai.On());
		Engine.Run(1.1f);
		// The first drop, at (9, -5), is away from the target; the real drop on vitritarGetBanChai
		// follows.
		H.Drag(keo.gameObject, new Vector2(9, -5));
		Engine.Run(0.4f);
		Assert.True(keo.gameObject.On());
		H.Drag(keo.gameObject, keo.vitritarGetBanChai.position);
		Assert.False(keo.BanChai.On());
		Engine.Run(10.5f);
		// keo is a local, so its comparing equal to null means the glue object was destroyed by
		// the end of the long Run.
		Assert.True(keo == null && cat.enabled);
		Engine.Step();
		H.Drag(cat.gameObject, new Vector2(19, 0), 105);
		Assert.True(box2.longthua == null && box2.sao.activeSelf);
		Engine.Run(2);
		Assert.True(cat == null);
		Engine.Run(1.1f);
		Assert.True(chon.popoUpLamBanChai == null && x.mayLamkem.GetComponent<ChonLamKemDanhRang>().enabled);
		H.NoErrors();
	}

	/// <summary>
	/// Disables the button's CsCacNutMenu, places the chucnag object at (x, 0), hides it and
	/// returns it so the caller can add that step's pour script. The paste test chains three of
	/// these at x 0, 3 and 6, and each step's bttiep is the button of the next step.
	/// </summary>
	static GameObject Pourer(GameObject button, float x)
	{
		CsCacNutMenu nut = button.W<CsCacNutMenu>();
		nut.enabled = false;
		nut.chucnag.transform.position = new Vector3(x, 0, 0);
		nut.chucnag.SetActive(false);
		return nut.chucnag;
	}

	/// <summary>
	/// Each effect object starts hidden; after each pour the test expects the step's effecttrongmay
	/// to compare equal to null.
	/// </summary>
	static void Effects(params GameObject[] effects)
	{
		foreach (GameObject g in effects) { g.S<ParticleSystem>(); g.SetActive(false); }
	}

	[Fact]
	public void ToothpasteIsMixedFromSodaSaltAndOilThenPressed()
	{
		H.Boot();
		H.Tien();
		H.O("MayLam", 0, 10, "c");
		ChonLamKemDanhRang chon = H.O("ChonLamKem", -10, 0, "d").W<ChonLamKemDanhRang>();
		PopUpKemDanhRang pop = chon.popoUpLamBanChai.W<PopUpKemDanhRang>();
		pop.btDoSODa.transform.position = new Vector3(-5, -5, 0);
		dosoda soda = Pourer(pop.btDoSODa, 0).W<dosoda>();
		Effects(soda.effettrenthia, soda.effecttrongmay);
		soda.bttiep.transform.position = new Vector3(-3, -5, 0);
		DoLoMuoi muoi = Pourer(soda.bttiep, 3).W<DoLoMuoi>();
		Effects(muoi.effettrenthia, muoi.effecttrongmay);
		muoi.bttiep.transform.position = new Vector3(-1, -5, 0);
		DoLoTinhDau dau = Pourer(muoi.bttiep, 6).W<DoLoTinhDau>();
		Effects(dau.effettrenthia, dau.effecttrongmay);
		// soda, muoi and dau are different types, and no shared base shown here declares
		// posbatSoda. So dynamic finds the field by name at run time, and a type without it throws
		// a RuntimeBinderException.
		foreach (MonoBehaviour m in new MonoBehaviour[] { soda, muoi, dau }) ((dynamic)m).posbatSoda.position = m.transform.position;
		CanGat can = H.O("CanGat", 10, 0, "d").W<CanGat>();
		can.kemxanh.transform.localScale = new Vector3(0, 0, 0);
		BtXPopKemDanhRang x = H.O("BtXPopKem").W<BtXPopKemDanhRang>();
		x.popUpKem = chon.popoUpLamBanChai;
		x.CapDon.W<ChonLamKemDanhRang>().enabled = false;
		foreach (GameObject g in new[] { chon.popoUpLamBanChai, chon.hd, x.tuypthanhpham }) g.SetActive(false);

		Engine.Step();
		Engine.Run(1);
		H.Tap(chon.gameObject);
		Engine.Run(1.1f);
		H.Tap(pop.btDoSODa);
		Assert.True(soda.gameObject.activeSelf);
		// The three pours follow one pattern: wait, drag the step to the machine at (0, 10), wait
		// again, expect its inner effect gone, then tap bttiep to open the next step. dau is last
		// and has no next step to tap.
		foreach (MonoBehaviour step in new MonoBehaviour[] { soda, muoi, dau })
		{
			Engine.Run(3.1f);
			H.Drag(step.gameObject, new Vector2(0, 10));
			Assert.False(step.gameObject.On());
			Engine.Run(4.4f);
			// Through dynamic, != is bound at run time to the field's actual type, so that type's
			// own comparison operator still applies.
			Assert.False(((dynamic)step).effecttrongmay != null);
			if (step != dau) H.Tap(((dynamic)step).bttiep);
		}
		// soda.BatSoda is a field, but muoi and dau are locals, so their comparing equal to null
		// means those objects were destroyed.
		Assert.True(soda.BatSoda == null && muoi == null && dau == null);
		Engine.Run(1.1f);
		H.Tap(can.gameObject);
		Assert.False(can.gameObject.On());
		Engine.Run(5.5f);
		// This exact compare has no precision argument, so kemxanh's scale x must land on exactly
		// 1, up from the 0 it was given above.
		Assert.Equal(1f, can.kemxanh.transform.localScale.x);
		H.Tap(can.gameObject);
		Engine.Run(5.5f);
		Assert.True(x.maydanhkem == null && x.tuypthanhpham.activeSelf);
		// After the second press, kemphot must stand exactly at posKemPhot's x.
		Assert.Equal(can.posKemPhot.position.x, can.kemphot.transform.position.x);
		Engine.Run(3.1f);
		Assert.True(x.popUpKem == null && x.CapDon.GetComponent<ChonLamKemDanhRang>().enabled);
		H.NoErrors();
	}

	/// <summary>
	/// The test runs once with the comb's hint in place and once with comb.hd set to null, and both
	/// runs must reach the same end.
	/// </summary>
	[Theory, InlineData(false), InlineData(true)]
	public void PasteGoesOnTheBrushTheTeethAreBrushedAndTheHairCombed(bool hintLeftOut)
	{
		H.Boot();
		H.Tien();
		BtBanChai bt = H.O("BtBanChai", -10, 0, "d").W<BtBanChai>();
		GameObject tube = bt.objChai;
		tube.transform.position = new Vector3(0, 0, 0);
		KeoTuypKem tuyp = tube.W<KeoTuypKem>();
		tuyp.lap.name = "Lapkem";
		tube.Child(tuyp.lap, 1).transform.position = new Vector3(0, 0, 1);
		GameObject brush = H.O("brush", 10, 0, "d");
		BanChaiRang chai = brush.W<BanChaiRang>();
		foreach (GameObject g in new[] { chai.kemdanhrang, chai.poskemm.gameObject, chai.poskemdanh.gameObject })
			brush.Child(g).transform.position = new Vector3(10, 1, 0);
		chai.kemdanhrang.GetComponent<Collider2D>().enabled = true;
		// The paste on the brush starts fully transparent (alpha 0).
		chai.kemdanhrang.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		KemTrenBan kem = chai.kemdanhrang.W<KemTrenBan>();
		kem.TuypKem = tube;
		kem.banchai = brush;
		kem.botkem.S<ParticleSystem>();
		H.O("mieng4", 20, 0, "c");
		BtLuoc luoc = kem.luoc.W<BtLuoc>();
		luoc.transform.position = new Vector3(-12, 0, 0);
		chaitoc comb = luoc.luocchai.W<chaitoc>();
		comb.targetPos.position = new Vector3(30, -5, 0);
		if (hintLeftOut) comb.hd = null;
		boxChaiToc box = comb.gameObject.Child(comb.BoxChai).W<boxChaiToc>();
		comb.BoxChai.transform.position = new Vector3(comb.transform.position.x + 1, comb.transform.position.y, 0);
		comb.BoxChai.GetComponent<Collider2D>().enabled = true;
		comb.BoxChai.GetComponent<Collider2D>().size = new Vector2(0.5f, 0.5f);
		box.Luoc = comb.gameObject;
		GameObject hair = H.O("tocxu", 40, 0, "c");
		ThanhMenu2 menu2 = box.thanhmenu2.W<ThanhMenu2>();
		menu2.Bt = H.Row("bt", 4, 300, 300, "");
		VoiTamNgua voi = menu2.BtVoiSen.W<VoiTamNgua>();
		foreach (GameObject g in new[] { tube, kem.mieng, kem.botkem, comb.gameObject, comb.BoxChai, box.thanhmenu2, bt.hd }) g.SetActive(false);

		Engine.Step();
		Engine.Run(0.5f);
		H.Tap(bt.gameObject);
		Assert.True(tube.activeSelf);
		Engine.Run(1.1f);
		H.Drag(tube, new Vector2(10, 1), 55);
		// tube is a local, so null here means the tube was destroyed by the time the drag returns.
		Assert.True(tube == null && kem.mieng.activeSelf && brush.On());
		// A drag to (10, 5) followed by a tap; after Run(0.3f) the brush is expected back at y 0,
		// where it was placed.
		H.Drag(brush, new Vector2(10, 5));
		Engine.Run(0.1f);
		H.Tap(brush);
		Engine.Run(0.3f);
		Assert.Equal(0f, brush.P().y, 3);
		// The drag ends at (20, -1), beside mieng4 at (20, 0). Straight after it the hint must be
		// gone and the foam's ParticleSystem must have loop turned off; one Run later the brush
		// and the foam are destroyed.
		H.Drag(brush, new Vector2(20, -1), 85);
		Assert.True(kem.hd == null && !kem.botkem.GetComponent<ParticleSystem>().loop);
		Engine.Run(1);
		Assert.True(brush == null && kem.botkem == null && !kem.mieng.activeSelf);
		Engine.Run(1);
		H.Tap(luoc.gameObject);
		Assert.True(comb.gameObject.activeSelf);
		Engine.Run(1.1f);
		// The comb is dragged to (39, 0), one unit left of the hair at (40, 0). BoxChai sits one
		// unit to the comb's right, so the box ends up on the hair.
		H.Drag(comb.gameObject, new Vector2(39, 0), 105);
		Assert.True(hair == null && box.hdchai == null);
		Engine.Run(1);
		Assert.True(comb == null && box.thanhmenu2.activeSelf);
		Engine.Run(3.3f);
		Assert.True(menu2.menu1 != null && !menu2.menu1.activeSelf && voi.gameObject.On());
		H.NoErrors();
	}
}
