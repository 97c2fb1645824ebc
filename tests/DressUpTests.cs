/*
 * Plays two dress-up scenes through input alone. H builds each object, adds its script and fills
 * the script's empty fields. The test then steps Engine by frames and seconds between taps, and
 * checks active flags, collider states (On), sprites and animator triggers. The first test picks
 * items from three bars of buttons and loads a second scene to see a pick carried over. The second
 * opens the wand popup from Gau, picks one item per tab and hands the wand over. Each test starts
 * from H.Boot and ends by asserting that no errors were logged.
 */
using UnityEngine;
using Xunit;

// Fairy dress-up, wand making.
public class DressUpTests
{
	[Fact]
	public void TheFairyIsDressedBarByBarAndTheBearIsArmed()
	{
		H.Boot();
		// All four static ids start at 4 and CsThayLac's starts at 0. The first frame is therefore
		// expected to show item 4 of vay, as the assert after it checks.
		CsThayVay.idvay = CsThayCanh.idcanh = CsThayGiay.idgiay = CsThayVuongMien.idmu = 4;
		CsThayLac.idLac = 0;
		GameObject tien = H.Tien();
		ThayMenu menu = H.O("ThayMenu").W<ThayMenu>();
		GameObject bar1 = H.O("bar1", 0, -20), bar2 = H.O("bar2", 0, -30);
		BtThayDo open1 = menu.btthayao.W<BtThayDo>();
		menu.btthayao.transform.position = new Vector3(-10, 0, 0);
		open1.thanhthayDo = bar1;
		open1.vitrithanhthay.position = new Vector3(0, -10, 0);
		CsThayVay vay = H.O("vay").W<CsThayVay>();
		// The item rows have no collider and sit at x 200 and beyond, so no tap or drag point
		// below reaches them.
		vay.vay = H.Row("vay", 5, 200, 0, "");
		CsThayCanh canh = H.O("canh").W<CsThayCanh>();
		canh.canh = H.Row("canh", 5, 200, 5, "");
		CsThayGiay giay = H.O("giay").W<CsThayGiay>();
		giay.giay = H.Row("giay", 5, 200, 10, "");
		CsThayVuongMien mu = H.O("mu").W<CsThayVuongMien>();
		mu.img = H.Sprites(5);
		// Six buttons at x 0 to 10 in steps of 2, at y -20, all children of bar1, so moving the
		// bar carries them.
		GameObject[] b = H.Row("bt", 6, 0, -20, "c", bar1);
		BtChonAo ao = b[0].W<BtChonAo>();
		ao.idd = 1;
		ao.BtConlai = new[] { b[1] };
		b[1].W<CsBtChonAo>().idd = 2;
		b[2].W<CsBtChonCanh>().idd = 3;
		b[3].W<CsbtChonGiay>().idd = 1;
		b[4].W<BtChonMu>().idd = 2;
		BtX x1 = b[5].W<BtX>();
		x1.ThanhChon = bar1;
		x1.bttiep = H.O("open2", -12, 0, "d");
		x1.bttiep.W<BtThayDo>().thanhthayDo = bar2;
		GameObject close2 = H.O("x2", 0, -30, "c");
		close2.transform.SetParent(bar2.transform);
		BtX x2 = close2.W<BtX>();
		x2.ThanhChon = bar2;
		// W filled bttiep with a new object, and here it is set back to null, unlike x1's.
		x2.bttiep = null;
		BtThayLacTay lac = x2.btThayLac.W<BtThayLacTay>();
		x2.btThayLac.transform.position = new Vector3(-14, 0, 0);
		lac.Bt = H.Row("lacBt", 4, 300, 0, "");
		lac.sp = H.Sprites(3);
		GameObject bar3 = lac.thanhchon;
		bar3.transform.position = new Vector3(0, -40, 0);
		GameObject[] c = H.Row("lacChon", 2, 0, -40, "c", bar3);
		c[0].W<BtChonLac>().idd = 2;
		CsThayLac laclac = H.O("laclac").W<CsThayLac>();
		laclac.laclac = H.Row("lac", 3, 200, 15, "");
		BtXLacTay xLac = c[1].W<BtXLacTay>();
		xLac.ThanhChon = bar3;
		xLac.bttiep.W<CsBanVaoGauDeLamGay>();
		foreach (GameObject g in new[] { bar3, open1.hd }) g.SetActive(false);

		Engine.Step();
		Assert.True(vay.vay[4].activeSelf && !vay.vay[0].activeSelf);
		// After five seconds, Menu1 is expected to be gone and the fairy's animator to have
		// received macdinh.
		Engine.Run(5);
		Assert.True(menu.Menu1 == null);
		Assert.Contains("macdinh", tien.GetComponent<Animator>().triggers);
		H.Tap(open1.gameObject);
		Assert.False(open1.hd.activeSelf);
		Engine.Run(0.5f);
		// Opening bar1 should lift it to vitrithanhthay's height, from -20 to -10. Its child b[0]
		// moves with it, hence -10.
		Assert.Equal(-10f, b[0].P().y, 3);
		H.Tap(b[0]);
		// Right after a pick, the next button's collider is off. After 0.7 s it is back on, and
		// vay shows item 1, ao's idd.
		Assert.False(b[1].On());
		Engine.Run(0.7f);
		Assert.True(vay.vay[1].activeSelf && !vay.vay[4].activeSelf);
		Assert.True(b[1].On());
		// Four taps in a row, two frames each, with no wait between them. b[1] picks vay 2, b[2]
		// canh 3, b[3] giay 1 and b[4] mu's sprite 2, as the next two asserts check.
		H.Tap(b[1]);
		H.Tap(b[2]);
		H.Tap(b[3]);
		H.Tap(b[4]);
		Engine.Run(0.7f);
		Assert.True(vay.vay[2].activeSelf && canh.canh[3].activeSelf && giay.giay[1].activeSelf);
		Assert.True(mu.GetComponent<SpriteRenderer>().sprite == mu.img[2]);
		H.Tap(b[5]);
		Engine.Run(1);
		Assert.True(x1.bttiep.On());
		H.Tap(x1.bttiep);
		Engine.Run(0.5f);
		// 2.7 s after bar2 is closed, lac's button is expected to have its collider on and its
		// hint shown.
		H.Tap(close2);
		Engine.Run(2.7f);
		Assert.True(lac.gameObject.On() && lac.hd.activeSelf);
		H.Tap(lac.gameObject);
		Engine.Run(2.6f);
		Assert.True(bar3.activeSelf);
		// Tapping lac should bring bar3 from y -40 to posrathanhchon's height, compared to three
		// decimals.
		Assert.Equal(lac.posrathanhchon.position.y, bar3.transform.position.y, 3);
		H.Tap(c[0]);
		Engine.Run(0.7f);
		Assert.True(laclac.laclac[2].activeSelf && !laclac.laclac[0].activeSelf);
		H.Tap(c[1]);
		Engine.Run(0.4f);
		// Closing bar3 hides it within 0.4 s and fires zoomOut on mayanh. 4.1 s later the next
		// button is on and xLac is destroyed, which Unity's == reports as null.
		Assert.False(bar3.activeSelf);
		Assert.Contains("zoomOut", xLac.mayanh.GetComponent<Animator>().triggers);
		Engine.Run(4.1f);
		Assert.True(xLac.bttiep.On());
		Assert.True(xLac == null);

		CsThayVay kept = null;
		// Lv2's builder makes a fresh CsThayVay with five items and nothing else. Expecting item 2
		// shown and item 4 hidden checks that the pick made with b[1] outlives the load.
		Engine.Scene("Lv2", () => { kept = H.O("vay").W<CsThayVay>(); kept.vay = H.Row("vay", 5, 0, 0, ""); });
		Application.LoadLevel("Lv2");
		Engine.Step(2);
		Assert.True(kept.vay[2].activeSelf && !kept.vay[4].activeSelf);
		H.NoErrors();
	}

	/// <summary>
	/// Five items of one group at x 10 to 18 in steps of 2, with disabled colliders, as children of
	/// parent, and item i gets idd i. idd is set by reflection because T's constraint does not
	/// expose it. S is used instead of W, so no fields are filled.
	/// </summary>
	static GameObject[] Items<T>(float y, GameObject parent) where T : MonoBehaviour, new()
	{
		GameObject[] items = H.Row(typeof(T).Name, 5, 10, y, "d", parent);
		for (int i = 0; i < 5; i++) typeof(T).GetField("idd").SetValue(items[i].S<T>(), i);
		return items;
	}

	[Fact]
	public void TheWandIsMadeFromTheChosenPartsAndHandedOver()
	{
		H.Boot();
		H.Tien();
		CsBanVaoGauDeLamGay gau = H.O("Gau", 0, 0, "c").W<CsBanVaoGauDeLamGay>();
		GameObject popup = gau.popuplamgay;
		StartLamGay start = popup.W<StartLamGay>();
		start.cacBt = H.Row("tab", 4, 0, 10, "d", popup);
		start.posbt = new Transform[4];
		// Spot i sits at x 2i, y 12, the same x as tab i and 2 units higher.
		for (int i = 0; i < 4; i++) start.posbt[i] = H.O("posbt" + i, 2 * i, 12).transform;
		start.cacBt[0].S<BtMenuChonCanh>().Btconlai = new[] { start.cacBt[1], start.cacBt[2], start.cacBt[3] };
		start.cacBt[1].S<BtMenuChonHoa>().Btconlai = new GameObject[0];
		start.cacBt[2].S<BtMenuChonLongVu>().Btconlai = new GameObject[0];
		start.cacBt[3].S<BtMenuChonNgoc>().Btconlai = new GameObject[0];
		// All four groups lay their items on the same five points at y 20.
		H.O("NhomCanh").S<NhomCanh>().cacCanh = Items<BtCanhGay>(20, popup);
		H.O("NhomHoa").S<NhomHoa>().cacHoa = Items<BtHoa>(20, popup);
		H.O("NhomLongVu").S<NhomLongVu>().caclongvu = Items<BtChonLongVu>(20, popup);
		H.O("NhomNgoc").S<NhomNgoc>().cacNgoc = Items<BtVienNgoc>(20, popup);
		SelectCanhGay canh = H.O("canh").S<SelectCanhGay>();
		canh.anhCanh = H.Sprites(5);
		SelectHoaGay hoa = H.O("hoa").S<SelectHoaGay>();
		hoa.anhhoa = H.Sprites(5);
		SelectLongvuto longvu = H.O("longvu").S<SelectLongvuto>();
		longvu.imgLong = H.Sprites(5);
		SelectNgocGay ngoc = H.O("ngoc").S<SelectNgocGay>();
		ngoc.anhngoc = H.Sprites(5);
		GameObject done = H.O("xong", 20, 0, "c");
		done.transform.SetParent(popup.transform);
		BtxongPopUpLamGay xong = done.W<BtxongPopUpLamGay>();
		xong.popup = popup;
		xong.gayxong.transform.SetParent(popup.transform);
		CsTraoGayPhep trao = xong.gayxong.W<CsTraoGayPhep>();
		trao.enabled = false;
		foreach (GameObject g in new[] { popup, trao.GayTrenTay, trao.quangsang }) g.SetActive(false);

		Engine.Step();
		H.Tap(gau.gameObject);
		Assert.True(popup.activeSelf && !gau.gameObject.activeSelf);
		Engine.Run(3.5f);
		Assert.Equal(4f, start.cacBt[2].P().x, 3);
		// Tabs are opened in the order hoa, canh, longvu, ngoc, and each tap turns that tab's
		// collider off. After 1 s, the tap at x 10 + 2n picks item n, so n runs 1 to 4 and the
		// asserts below expect sprites 1, 2, 3 and 4.
		int n = 0;
		foreach (GameObject tab in new[] { start.cacBt[1], start.cacBt[0], start.cacBt[2], start.cacBt[3] })
		{
			H.Tap(tab);
			Assert.False(tab.On());
			Engine.Run(1);
			H.Tap(new Vector2(10 + 2 * ++n, 20));
		}
		Assert.True(hoa.GetComponent<SpriteRenderer>().sprite == hoa.anhhoa[1]);
		Assert.True(canh.GetComponent<SpriteRenderer>().sprite == canh.anhCanh[2]);
		Assert.True(longvu.GetComponent<SpriteRenderer>().sprite == longvu.imgLong[3]);
		Assert.True(ngoc.GetComponent<SpriteRenderer>().sprite == ngoc.anhngoc[4]);
		Assert.Equal(3, SelectLongvuto.idlongvu);
		H.Tap(done);
		// The done button destroys the popup at once while trao survives. 1.6 s later trao is
		// destroyed, and GayTrenTay is read through the destroyed reference.
		Assert.True(popup == null && trao != null);
		Assert.True(trao.quangsang.activeSelf);
		Engine.Run(1.6f);
		Assert.True(trao == null && trao.GayTrenTay.activeSelf);
		H.NoErrors();
	}
}
