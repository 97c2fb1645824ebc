/*
 * Three tests drive the Lv6 tooth scenes from start to end. Each test wires the scripts' fields to
 * objects placed at chosen points and hides the objects the scripts should reveal. It then
 * alternates Engine.Run waits with taps, drags and sweeps, and asserts on what shows, hides or is
 * gone. When a local variable compares equal to null, its object was destroyed, because the code
 * under test cannot clear a test's local reference.
 */
using UnityEngine;
using Xunit;

// Intro and tooth puzzle, cleaning tools, pulling, planting, braces, ending (Lv6).
public class BabyToothTests
{
	[Fact]
	public void TheFairyCastsAndTheToothPuzzleIsSolved()
	{
		H.Boot();
		GameObject tien = H.Tien();
		tien.AddComponent<Collider2D>().enabled = false;
		StartBe be = tien.W<StartBe>();
		be.posStartTien.position = new Vector3(0, 0, 0);
		Bg2Cs bg2 = be.bg2.W<Bg2Cs>();
		bg2.bg1 = be.bg1;
		bg2.mandem = be.mandem;
		bg2.Manh = H.Row("manh", 6, 0, -10, "c");
		bg2.posm = new Transform[6];
		GameObject[] slots = H.Row("slot", 6, 0, 10, "c");
		// Piece i is paired with slot i through manhnhan. Each piece's drag script starts
		// disabled, and the assert before the first drag expects the intro to have enabled piece
		// 0's script.
		for (int i = 0; i < 6; i++)
		{
			bg2.posm[i] = H.O("posm" + i, 2 * i, -5).transform;
			bg2.Manh[i].W<KeoManhGhepRang>().enabled = false;
			slots[i].W<NhanManhRangGhep>().manhnhan = bg2.Manh[i];
		}
		// x.bg2 is the same object as be.bg2, so the intro script and BtXLv6 both act on that one
		// background.
		BtXLv6 x = H.O("BtXLv6", 50, 50, "d").W<BtXLv6>();
		x.bg2 = be.bg2;
		// These start hidden so the asserts below can show that the scripts revealed them. be.phep
		// and be.mandem are later expected to be gone entirely.
		foreach (GameObject g in new[] { be.phep, be.mandem, be.bg2, be.hd, x.ranghoanthien, x.backchuyen2, x.bg3 }) g.SetActive(false);

		Engine.Step();
		Engine.Run(2);
		Assert.True(be.hd.activeSelf);
		H.Tap(tien);
		Assert.True(be.phep.activeSelf && !be.hd.activeSelf);
		Engine.Run(1.6f);
		// be.phep is a field, so null here can mean the object was destroyed or the field was
		// cleared, and the test accepts either.
		Assert.True(be.phep == null);
		H.Tap(tien);
		Engine.Run(2);
		Assert.True(be.bg1 == null && be.bg2.activeSelf);
		H.NoErrors();
		Engine.Run(3.1f);
		Assert.True(be.mandem == null && bg2.Manh[0].GetComponent<KeoManhGhepRang>().enabled);
		// This drop is away from any slot. After Run(0.3f) the piece is expected back at y -5, the
		// y given to posm[0] above, compared to three decimal places.
		H.Drag(bg2.Manh[0], new Vector2(0, 0));
		Engine.Run(0.3f);
		Assert.Equal(-5f, bg2.Manh[0].P().y, 3);
		for (int i = 0; i < 6; i++)
		{
			// Each piece goes onto its own slot. The slot is checked straight after the drop, and
			// the piece must compare equal to null after Run(0.6f).
			H.Drag(bg2.Manh[i], slots[i]);
			Assert.False(slots[i].On());
			Engine.Run(0.6f);
			Assert.True(bg2.Manh[i] == null);
		}
		Engine.Run(1);
		Assert.True(x.ranghoanthien.activeSelf && x.rangGhepXong == null && x.gameObject.On());
		Engine.Run(3.1f);
		Assert.True(x.bg2 == null && x.bg3.activeSelf);
		Engine.Run(1);
		Assert.True(x.backchuyen2 == null);
		H.NoErrors();
	}

	[Fact]
	public void StainsAreBrushedTheToothIsWashedRinsedAndFilled()
	{
		H.Boot();
		Bg3 bg3 = H.O("bg3").W<Bg3>();
		bg3.cacBt = H.Row("bt", 5, 300, 300, "");
		bg3.cacVitri = new Transform[5];
		for (int i = 0; i < 5; i++) bg3.cacVitri[i] = H.O("vitri" + i, 300, 310).transform;
		bg3.BtMayDanhRang.transform.position = new Vector3(0, 0, 0);
		KeoMayDanhRang chai = bg3.BtMayDanhRang.W<KeoMayDanhRang>();
		// Every tool here starts with its drag script disabled. The asserts expect the chain to
		// enable them one at a time, each after the previous tool finishes: chai, then xit, then
		// han, then NhoRangSauHamDuoi.
		chai.enabled = false;
		BoxChaiRang boxChai = H.WorkBox(chai.gameObject, chai.boxchai, "vetovang", 1, 3).W<BoxChaiRang>();
		boxChai.banchaimay = chai.gameObject;
		chai.thuocte.transform.position = new Vector3(0, -5, 0);
		KeoMayXitThuoc xit = chai.thuocte.W<KeoMayXitThuoc>();
		xit.enabled = false;
		H.WorkBox(xit.gameObject, xit.boxxit, "NuocTe", 0, 1).W<Boxxit>().mayxit = xit.gameObject;
		DiaXucMieng dia = xit.dianho.W<DiaXucMieng>();
		dia.btHanRag.transform.position = new Vector3(0, -10, 0);
		KeoMayHanRang han = dia.btHanRag.W<KeoMayHanRang>();
		han.enabled = false;
		boxhanrang boxHan = H.WorkBox(han.gameObject, han.boxHan, "saurang", 1, 3).W<boxhanrang>();
		boxHan.mayhan = han.gameObject;
		han.rangnhoruoi.W<NhoRangSauHamDuoi>().enabled = false;
		// dia is hidden so that the assert after Run(1) can show that finishing the xit step
		// reveals it.
		xit.dianho.SetActive(false);

		Engine.Step();
		Engine.Run(3.4f);
		Assert.True(chai.enabled && chai.gameObject.On());
		H.Sweep(chai.gameObject, 3);
		// boxChai compares equal to null, yet its be field is read on the next line. So the
		// comparison reports a destroyed object, not a null reference; a real null reference would
		// throw there.
		Assert.True(boxChai == null && GameObject.Find("vetovang2") == null && !chai.hd2.activeSelf);
		Assert.Contains("macdinh", boxChai.be.GetComponent<Animator>().triggers);
		Engine.Run(0.7f);
		Assert.True(xit.enabled);
		Engine.Step();
		// xit is dragged to (19, -5), and the box must be gone and the hint hidden right after the
		// drag, before any Run.
		H.Drag(xit.gameObject, new Vector2(19, -5), 105);
		Assert.True(xit.boxxit == null && !xit.hd2.activeSelf);
		Engine.Run(1);
		Assert.True(dia.gameObject.activeSelf);
		Engine.Run(5.1f);
		Assert.True(han.enabled);
		Engine.Step();
		H.Sweep(han.gameObject, 3);
		Assert.True(boxHan == null && !han.hd2.activeSelf);
		Engine.Run(0.8f);
		Assert.True(han.rangnhoruoi.GetComponent<NhoRangSauHamDuoi>().enabled);
		H.NoErrors();
	}

	[Fact]
	public void TeethArePulledAndPlantedBracesChosenAndTheBabySmiles()
	{
		H.Boot();
		H.Tien();
		NhoRangSauHamDuoi duoi = H.O("rangDuoi", 0, 0, "d").W<NhoRangSauHamDuoi>();
		NhoRangSauHamTren tren = duoi.rangtren.W<NhoRangSauHamTren>();
		tren.enabled = false;
		duoi.rangtren.transform.position = new Vector3(0, 5, 0);
		DiaTrongRang dia = tren.diaTrongRang.W<DiaTrongRang>();
		dia.rang = H.Row("rangMoi", 2, 10, 0);
		// New tooth i has its own RangNhanTrog target at (10 + 2i, 5). The drags below use the
		// same points, so tooth 0 lands on target 0 and tooth 1 on target 1.
		for (int i = 0; i < 2; i++)
		{
			KeoRangTrongMoi moi = dia.rang[i].W<KeoRangTrongMoi>();
			moi.enabled = false;
			moi.ragdick.transform.position = new Vector3(10 + 2 * i, 5, 0);
			moi.ragdick.W<RangNhanTrog>().rang = dia.rang[i];
		}
		BtNiengRang nieng = dia.BtNieng.W<BtNiengRang>();
		nieng.enabled = false;
		nieng.transform.position = new Vector3(-5, 0, 0);
		nieng.nut = H.Row("nut", 5, 0, -5);
		// Only button 2 gets a BtSeLectNieng, with index 2 and all five buttons as cacnutconlai.
		// Tapping it must show obj.nieng[2] and not obj.nieng[0], so the index selects the
		// matching entry.
		nieng.nut[2].W<BtSeLectNieng>().index = 2;
		nieng.nut[2].GetComponent<BtSeLectNieng>().cacnutconlai = nieng.nut;
		ObjNiengRang obj = H.O("ObjNieng").W<ObjNiengRang>();
		obj.nieng = H.Row("nieng", 5, 200, 200, "");
		BtXLv6Bg3 x = H.O("BtXLv6Bg3", -10, -10, "c").W<BtXLv6Bg3>();
		gayPhepBg4 gay = x.bg4.W<gayPhepBg4>();
		x.bg4.GetComponent<Collider2D>().enabled = true;
		x.bg4.transform.position = new Vector3(-20, -10, 0);
		foreach (GameObject g in new[] { dia.gameObject, x.backchuyen3, x.bg4, gay.Phep, gay.ketthuc, gay.miengcuoi }) g.SetActive(false);

		Engine.Step();
		Engine.Run(1);
		H.Tap(duoi.gameObject);
		Engine.Run(1.5f);
		Assert.True(tren.enabled);
		Engine.Run(1.3f);
		// duoi is a local, so null here means its object was destroyed after the upper tooth's
		// script was enabled.
		Assert.True(duoi == null);
		H.Tap(tren.gameObject);
		Engine.Run(1.6f);
		Assert.True(dia.gameObject.activeSelf);
		Engine.Run(1.1f);
		for (int i = 0; i < 2; i++)
		{
			H.Drag(dia.rang[i], new Vector2(10 + 2 * i, 5));
			Engine.Run(0.6f);
		}
		Engine.Run(2);
		Assert.True(nieng.enabled && nieng.gameObject.On());
		Engine.Run(1);
		Assert.True(dia == null);
		H.Tap(nieng.gameObject);
		Engine.Run(2.2f);
		Assert.True(nieng.nut[2].On());
		H.Tap(nieng.nut[2]);
		Engine.Run(0.2f);
		Assert.True(obj.nieng[2].activeSelf && !obj.nieng[0].activeSelf);
		H.Tap(x.gameObject);
		Engine.Run(1.2f);
		Assert.True(x.bg3 == null && x.bg4.activeSelf);
		Engine.Run(3);
		// x.bg4 is tapped twice. After the first tap gay.Phep is expected gone and miengcuoi
		// shown; after the second, ketthuc is shown.
		H.Tap(x.bg4);
		Engine.Run(1.6f);
		Assert.True(gay.Phep == null && gay.miengcuoi.activeSelf);
		H.Tap(x.bg4);
		Engine.Run(2);
		Assert.True(gay.ketthuc.activeSelf);
		H.NoErrors();
	}
}
