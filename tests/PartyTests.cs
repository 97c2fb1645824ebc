/*
 * Walks the Lv10 party through the table choices, the table setting, and the crown and bouquet up
 * to the finish screen, plus the Batcanhtay tap. Picker bars are filled with Buttons whose onClick
 * calls the component's select or close method, so a test presses them with Click instead of
 * tapping. Pieces lays out draggable parts with a slot each, and its wire callback lets a test
 * link a slot to its piece where the component needs that. Each stage is enabled or revealed by
 * the previous one, and the asserts between runs check this before the next input.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Table, glasses, plates, cutlery, candles, crown and bouquet (Lv10), and Batcanhtay.
public class PartyTests
{
	/// <summary>A picker button on the bar, wired to the handler as the scene's onClick is.</summary>
	static Button Pick(GameObject bar, Action click)
	{
		// The button is a child of the bar, so it is destroyed along with the bar.
		GameObject go = H.O("pick");
		go.transform.SetParent(bar.transform);
		Button b = go.S<Button>();
		b.onClick.AddListener(click);
		return b;
	}

	/// <summary>count pieces at (2i, y) dragged by KeoCacLylv10, and a slot of T for each at (2i, y + 5).</summary>
	static GameObject[] Pieces<T>(int count, float y, Action<T, GameObject> wire) where T : MonoBehaviour, new()
	{
		GameObject[] pieces = H.Row("manh", count, 0, y);
		for (int i = 0; i < count; i++)
		{
			// Every piece is tagged Reu and has its drag script disabled before its slot is made.
			pieces[i].tag = "Reu";
			pieces[i].W<KeoCacLylv10>().enabled = false;
			// The slot is built first and passed with the piece to wire; a no-op wire leaves the
			// two unlinked.
			wire(H.O("slot" + i, 2 * i, y + 5, "c").W<T>(), pieces[i]);
		}
		return pieces;
	}

	[Theory, InlineData(false), InlineData(true)]
	public void TheTableClothFlowersBalloonsAndBackdropAreChosen(bool hintLeftOut)
	{
		H.Boot();
		H.Tien();
		ThaybanTiec ban = H.O("ban", 0, 0, "d").W<ThaybanTiec>();
		ban.matban = H.Row("matban", 3, 300, 300, "");
		// cloth[2] is the close handler and is pressed last.
		Button[] cloth = { Pick(ban.thanhChonBan, () => ban.selectMatban(0)), Pick(ban.thanhChonBan, () => ban.selectMatban(1)), Pick(ban.thanhChonBan, ban.Btx) };
		ban.LoHoa.transform.position = new Vector3(5, 0, 0);
		SeLectHoa hoa = ban.LoHoa.W<SeLectHoa>();
		hoa.enabled = false;
		hoa.anhhoa = H.Sprites(3);
		Button[] flowers = { Pick(hoa.thanhchonHoa, () => hoa.SelectHoa(2)), Pick(hoa.thanhchonHoa, hoa.Btx) };
		hoa.boxbog.transform.position = new Vector3(10, 0, 0);
		hoa.boxbog.GetComponent<Collider2D>().enabled = true;
		ChonBongBay bong = hoa.boxbog.W<ChonBongBay>();
		bong.Bong = H.Row("bong", 3, 300, 310, "");
		Button[] balloons = { Pick(bong.thanhchonbong, () => bong.SelectBong(0)), Pick(bong.thanhchonbong, bong.Btx) };
		bong.btNo.transform.position = new Vector3(15, 0, 0);
		BtThayNo no = bong.btNo.W<BtThayNo>();
		no.enabled = false;
		no.BtIcon = H.Row("icon", 5, 300, 320, "");
		no.posBt = new Transform[5];
		for (int i = 0; i < 5; i++) no.posBt[i] = no.BtIcon[i].transform;
		no.anhno = H.Sprites(3);
		if (hintLeftOut) no.hd = null;
		Button[] bows = { Pick(no.thanhchonNo, () => no.SelectNo(1)), Pick(no.thanhchonNo, no.BtX) };
		// The glasses button script starts off; its being enabled is the last thing this test
		// checks.
		no.btLy.W<BtXepRuou>().enabled = false;
		hoa.boxbog.SetActive(false);

		Engine.Step();
		Engine.Run(4);
		// The princess's Cuoi trigger fires within Engine.Run(4).
		Assert.Contains("Cuoi", ban.congchua.GetComponent<Animator>().triggers);
		H.Tap(ban.gameObject);
		Engine.Run(0.5f);
		// Tapping the table slides the picker bar to posTargetThanhBan's x.
		Assert.Equal(ban.posTargetThanhBan.position.x, ban.thanhChonBan.transform.position.x);
		cloth[1].Click();
		// Picking cloth 1 shows only that cloth.
		Assert.True(ban.matban[1].activeSelf && !ban.matban[0].activeSelf);
		cloth[2].Click();
		Engine.Run(1);
		// Closing destroys the bar and enables the flower pot.
		Assert.True(ban.thanhChonBan == null && hoa.enabled);
		Engine.Step();
		H.Tap(hoa.gameObject);
		flowers[0].Click();
		// SelectHoa(2) puts the third sprite on the flower.
		Assert.True(hoa.Hoa.GetComponent<SpriteRenderer>().sprite == hoa.anhhoa[2]);
		flowers[1].Click();
		Engine.Run(1);
		// Closing the flower bar shows the balloon box that started hidden.
		Assert.True(hoa.boxbog.activeSelf);
		Engine.Step();
		H.Tap(bong.gameObject);
		balloons[0].Click();
		// SelectBong(0) shows the first balloon set and not the third.
		Assert.True(bong.Bong[0].activeSelf && !bong.Bong[2].activeSelf);
		balloons[1].Click();
		Engine.Run(1);
		Assert.True(no.enabled);
		Engine.Run(2.1f);
		H.Tap(no.gameObject);
		Engine.Run(1);
		bows[0].Click();
		// SelectNo(1) swaps in the second bow sprite; closing then destroys the bar and enables
		// the glasses button.
		Assert.True(no.no.GetComponent<SpriteRenderer>().sprite == no.anhno[1]);
		bows[1].Click();
		Engine.Run(1);
		Assert.True(no.thanhchonNo == null && no.btLy.GetComponent<BtXepRuou>().enabled);
		H.NoErrors();
	}

	[Theory, InlineData(false), InlineData(true)]
	public void GlassesPlatesCutleryAndCandlesAreSet(bool hintsLeftOut)
	{
		H.Boot();
		H.Tien();
		BtXepRuou ruou = H.O("BtXepRuou", -5, 0, "d").W<BtXepRuou>();
		ruou.popUpXep.GetComponent<Collider2D>().enabled = true;
		BtXPopUpLy ly = ruou.popUpXep.W<BtXPopUpLy>();
		ly.popUp = ruou.popUpXep;
		// csNhanLy needs no link to its glass, so wire does nothing.
		ly.cacly = Pieces<csNhanLy>(6, 0, (slot, glass) => { });
		BtChonDia dia = ly.btChonDia.W<BtChonDia>();
		dia.enabled = false;
		dia.transform.position = new Vector3(-5, 5, 0);
		dia.Diaban.transform.position = new Vector3(300, 330, 0);
		// This child of the plate holder is what selectDia changes: the assert reads GetChild(0).
		dia.Diaban.Child(H.O("dia2", 300, 330));
		dia.imgDia = H.Sprites(2);
		Button[] plates = { Pick(dia.thanhChonDia, () => dia.selectDia(1)), Pick(dia.thanhChonDia, dia.BtX) };
		DaoKeoban dao = dia.btRia.W<DaoKeoban>();
		dao.enabled = false;
		dia.btRia.transform.position = new Vector3(-5, 10, 0);
		dao.daoria = H.Row("daoria", 2, 300, 340, "");
		// The cutlery target at (10, 10) is where the knife is dropped later.
		H.O("ObjCacDaoRia", 10, 10, "c");
		BtChonNen nen = dao.btNen.W<BtChonNen>();
		nen.enabled = false;
		dao.btNen.transform.position = new Vector3(-5, 15, 0);
		nen.nen = H.Row("nen", 3, 300, 350, "");
		// The chained assignment nulls both hints in one step.
		if (hintsLeftOut) ruou.hd = nen.hd = null;
		Button[] candles = { Pick(nen.thanhChonNen, () => nen.selectNen(2)), Pick(nen.thanhChonNen, nen.BtX) };
		foreach (GameObject g in new[] { ruou.popUpXep, ly.ly1, ly.hieuung, dao.img2, nen.iconPopUpVM }) g.SetActive(false);

		Engine.Step();
		Engine.Run(0.5f);
		H.Tap(ruou.gameObject);
		Engine.Run(0.5f);
		Assert.True(ly.gameObject.activeSelf);
		Engine.Run(1.1f);
		Assert.True(ly.ly1.activeSelf);
		// A drop at (0, -5) misses; the glass is shown again 0.3 later.
		H.Drag(ly.cacly[0], new Vector2(0, -5));
		Engine.Run(0.3f);
		Assert.True(ly.cacly[0].On());
		// Glass i goes to (2i, 5), the spot of its slot.
		for (int i = 0; i < 6; i++) H.Drag(ly.cacly[i], new Vector2(2 * i, 5));
		Engine.Run(1);
		Assert.True(ly.hieuung.activeSelf);
		Engine.Run(1.5f);
		// The effect shows Engine.Run(1) after the sixth glass; 1.5 later the popup and lydeban
		// are destroyed and the plate button is enabled.
		Assert.True(ly == null && ly.lydeban == null && dia.enabled);
		Engine.Run(1.6f);
		H.Tap(dia.gameObject);
		Engine.Run(1);
		plates[0].Click();
		Assert.True(dia.Diaban.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == dia.imgDia[1]);
		plates[1].Click();
		Engine.Run(1);
		Assert.True(dao.enabled);
		Engine.Run(0.6f);
		H.Drag(dao.gameObject, new Vector2(10, 10));
		// Dropping the knife shows its second image, the second knife row and the menu at once.
		Assert.True(dao.img2.activeSelf && dao.daoria[1].activeSelf && dao.menu.activeSelf);
		Engine.Run(1);
		Assert.True(dao == null && nen.enabled);
		Engine.Run(1.6f);
		H.Tap(nen.gameObject);
		Engine.Run(1);
		candles[0].Click();
		// selectNen(2) shows candle 2 and hides candle 0; closing then shows the crown icon.
		Assert.True(nen.nen[2].activeSelf && !nen.nen[0].activeSelf);
		candles[1].Click();
		Engine.Run(1);
		Assert.True(nen.iconPopUpVM.activeSelf);
		H.NoErrors();
	}

	[Fact]
	public void TheCrownAndBouquetArePiecedAndGivenThenTheEnd()
	{
		H.Boot();
		H.Tien();
		IconVuongMien icon = H.O("IconVM", -5, 0, "d").W<IconVuongMien>();
		popUpVuongMien vm = icon.popUp.W<popUpVuongMien>();
		// Crown slots store their piece in manhdick through wire.
		vm.cacmanh = Pieces<CsNhanmanhGepVuongMien>(5, 0, (slot, piece) => slot.manhdick = piece);
		VuongMiengTrenDauTien dau = vm.boxtraovuongmien.W<VuongMiengTrenDauTien>();
		dau.transform.position = new Vector3(20, 0, 0);
		dau.GetComponent<Collider2D>().enabled = true;
		dau.vuongmien.transform.position = new Vector3(20, -5, 0);
		dau.vuongmien.W<KeoCacLylv10>().enabled = false;
		IconVuongMien iconHoa = dau.iconPopHoa.W<IconVuongMien>();
		dau.iconPopHoa.transform.position = new Vector3(-5, 10, 0);
		popUpHoabe hoa = iconHoa.popUp.W<popUpHoabe>();
		hoa.cacmanh = Pieces<CsNhanmanhGepHoa>(5, 10, (slot, piece) => slot.manhdick = piece);
		BoHoaTrenTayBe tay = hoa.boxtraovuongmien.W<BoHoaTrenTayBe>();
		tay.transform.position = new Vector3(20, 10, 0);
		tay.GetComponent<Collider2D>().enabled = true;
		tay.vuongmien.transform.position = new Vector3(20, 5, 0);
		tay.vuongmien.W<KeoCacLylv10>().enabled = false;
		xonglv10 xong = tay.xongmeroooi.W<xonglv10>();
		GameObject save = H.O("btluuanh", 30, 0, "c");
		// The save button and xonglv10 share the same ketthuc object.
		save.W<btluuanhket10>().ketthuc = xong.ketthuc;
		Batcanhtay canh = H.O("Batcanhtay", 30, 5, "c").W<Batcanhtay>();
		foreach (GameObject g in new[] { icon.popUp, dau.gameObject, dau.vuongmien, dau.iconPopHoa, iconHoa.popUp, tay.gameObject, tay.vuongmien, tay.xongmeroooi, xong.ketthuc, canh.CanhTay }) g.SetActive(false);

		Engine.Step();
		H.Tap(canh.gameObject);
		// The first tap shows CanhTay and disables Batcanhtay, so a second tap after CanhTay is
		// hidden again leaves it hidden.
		Assert.True(canh.CanhTay.activeSelf && !canh.enabled);
		canh.CanhTay.SetActive(false);
		H.Tap(canh.gameObject);
		Assert.False(canh.CanhTay.activeSelf);
		Engine.Run(1);
		H.Tap(icon.gameObject);
		// Tapping the icon destroys it and shows the crown popup at once.
		Assert.True(icon == null && vm.gameObject.activeSelf);
		Engine.Run(1.1f);
		for (int i = 0; i < 5; i++) H.Drag(vm.cacmanh[i], new Vector2(2 * i, 5));
		Engine.Run(0.5f);
		Assert.True(vm.sao.activeSelf);
		Engine.Run(2);
		// With all five pieces in place the star shows after 0.5; two runs later the popup is
		// destroyed and the princess box with the crown appears.
		Assert.True(vm == null && dau.gameObject.activeSelf && dau.vuongmien.activeSelf);
		Engine.Run(1.1f);
		H.Drag(dau.vuongmien, dau.gameObject);
		Engine.Run(1.6f);
		// The crown placed on the head is used up, and the bouquet icon shows Engine.Run(1.6f)
		// later.
		Assert.True(dau.vuongmien == null && dau.iconPopHoa.activeSelf);
		Engine.Run(1.1f);
		H.Tap(iconHoa.gameObject);
		Engine.Run(1.1f);
		// Flower pieces sit at y 10, so their slots and drop points are at y 15.
		for (int i = 0; i < 5; i++) H.Drag(hoa.cacmanh[i], new Vector2(2 * i, 15));
		Engine.Run(2.5f);
		Assert.True(hoa == null && tay.gameObject.activeSelf);
		Engine.Run(1.6f);
		H.Drag(tay.vuongmien, tay.gameObject);
		Engine.Run(0.6f);
		// The bouquet makes the girl smile 0.6 after the drop; the finish object shows 5 later and
		// ketthuc 2 after that.
		Assert.Contains("Cuoi", tay.be.GetComponent<Animator>().triggers);
		Engine.Run(5);
		Assert.True(tay.xongmeroooi.activeSelf && !xong.ketthuc.activeSelf);
		Engine.Run(2);
		Assert.True(xong.ketthuc.activeSelf);
		xong.ketthuc.SetActive(false);
		H.Tap(save);
		// Tapping save shows ketthuc again after it was hidden by hand.
		Assert.True(xong.ketthuc.activeSelf);
		H.NoErrors();
	}
}
