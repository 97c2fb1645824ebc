/*
 * Plays the letter, the tooth fairy's night with its gift, and the tidy-up, building each object
 * in code and asserting state after taps, drags and timed engine runs. The letter and night tests
 * end by checking H.NoErrors after their last stage. Tidy builds a row of draggable items, each
 * with its own target, steps once and returns the close button whose load object marks the end.
 * The two tidy tests differ in how many items they put away: five finish the tidy-up and four do
 * not.
 */
using UnityEngine;
using Xunit;

// Letter, the tooth fairy's night and gift, tidy-up.
public class LetterNightTests
{
	[Fact]
	public void TheLetterOpensAndTheFairyComesWithTheMenu()
	{
		H.Boot();
		GameObject tien = H.Tien();
		GameObject letter = H.O("Thu", 0, 0, "d");
		DocThu thu = letter.W<DocThu>();
		thu.Tien = tien;
		thu.postarGet.transform.position = new Vector3(0, 2, 0);
		foreach (GameObject g in new[] { thu.btship, thu.menu, thu.hd, thu.quangsang }) g.SetActive(false);
		thu.btship.transform.position = new Vector3(5, 0, 0);
		thu.btship.GetComponent<Collider2D>().enabled = true;
		thu.btship.W<ShipThu>().thu = letter;
		Engine.Step();
		// A tap at this point leaves btship hidden; a second tap 0.2 later shows it and fires the
		// letter's mo trigger.
		Engine.Run(1.1f);
		H.Tap(letter.P());
		Assert.False(thu.btship.activeSelf);
		Engine.Run(0.2f);
		H.Tap(letter.P());
		Assert.True(thu.btship.activeSelf);
		Assert.Contains("mo", letter.GetComponent<Animator>().triggers);
		Engine.Run(2);
		// The hint is destroyed Engine.Run(2) after the letter opens.
		Assert.True(thu.hd == null);
		H.Tap(thu.btship);
		Engine.Run(0.7f);
		Assert.True(thu.btship == null);
		// Tapping btship destroys it within 0.7 and turns off the letter's sound; 3.1 later the
		// menu shows, the fairy stands at posTien's x with its cuoi trigger, and one run later the
		// letter is destroyed.
		Assert.False(letter.GetComponent<AudioSource>().enabled);
		Engine.Run(3.1f);
		Assert.True(thu.menu.activeSelf);
		Assert.Equal(thu.posTien.position.x, tien.transform.position.x);
		Assert.Contains("cuoi", tien.GetComponent<Animator>().triggers);
		Engine.Run(1);
		Assert.True(letter == null);
		H.NoErrors();
	}

	[Theory, InlineData(false), InlineData(true)]
	public void TheFairyTakesTheToothAndTheGiftIsWrapped(bool hintLeftOut)
	{
		H.Boot();
		// A fixed seed makes the gift id repeatable, and the test still reads nhan.id rather than
		// assuming an index.
		Random.InitState(3);
		GameObject tien = H.Tien();
		GameObject lamp = H.O("Den", 0, 0, "d");
		CsTatDen den = lamp.W<CsTatDen>();
		den.Tien = tien;
		GameObject toothPouch = H.O("TienRang", 10, 0, "c");
		BtTuiRang tui = den.Bttuirang.W<BtTuiRang>();
		tui.enabled = false;
		den.Bttuirang.transform.position = new Vector3(0, -5, 0);
		CsGayTien gay = tui.gayTien.W<CsGayTien>();
		gay.enabled = false;
		tui.gayTien.transform.position = new Vector3(0, -10, 0);
		gay.tien = tien;
		if (hintLeftOut) gay.hd2 = null;
		gay.rangbe.name = "Rangbe";
		gay.rangbe.transform.position = new Vector3(10, -10, 0);
		gay.rangbe.GetComponent<Collider2D>().enabled = true;
		RandomGIacMo mo = gay.randomgiacmo.W<RandomGIacMo>();
		gay.randomgiacmo.SetActive(false);
		hopQua gift = mo.btHopQua.W<hopQua>();
		gift.enabled = false;
		mo.btHopQua.transform.position = new Vector3(0, -15, 0);
		gift.tien = tien;
		GameObject popup = gift.popupGoiqua;
		HopQuaPopUp box = H.O("HopQua", 20, 20, "d").W<HopQuaPopUp>();
		box.transform.SetParent(popup.transform);
		GameObject wrap = box.boxnhanvat;
		boxNhanQua nhan = mo.boxnhan.W<boxNhanQua>();
		mo.boxnhan.transform.position = new Vector3(30, 20, 0);
		mo.boxnhan.GetComponent<Collider2D>().enabled = true;
		mo.boxnhan.transform.SetParent(wrap.transform);
		// Each gift's index is set to its array position, so nhan.cacqua[id] is the gift whose
		// index equals the chosen id.
		nhan.cacqua = new GameObject[5];
		nhan.hdlay = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			nhan.hdlay[i] = H.O("hd" + i, 100 + i, 100);
			nhan.hdlay[i].SetActive(false);
			nhan.cacqua[i] = H.O("qua" + i, 24 + 2 * i, 16, "d");
			KeoVatGoiQua qua = nhan.cacqua[i].W<KeoVatGoiQua>();
			qua.index = i;
			qua.enabled = false;
			nhan.cacqua[i].transform.SetParent(wrap.transform);
		}
		BtXHopQuaLv4 btx = box.btx.W<BtXHopQuaLv4>();
		btx.popUpHopQua = wrap;
		btx.hopQua = box.gameObject;
		// The popup, wrap, close button, load object, hints and the second wand start hidden for
		// the flow to reveal.
		foreach (GameObject g in new[] { popup, wrap, box.btx, box.load, box.hd, den.hd, tui.hd, tui.hd2, gay.hd, gay.gay2 }) g.SetActive(false);

		Engine.Step();
		Engine.Run(4);
		Assert.True(den.hd.activeSelf);
		H.Tap(lamp);
		// Tapping the lamp creates its light, which is gone by Engine.Run(7), when the pouch
		// script is enabled.
		Assert.True(den.anhsang != null);
		Engine.Run(7);
		Assert.True(den.anhsang == null);
		Assert.True(tui.enabled);
		Engine.Step();
		Assert.True(tui.hd.activeSelf);
		H.Drag(tui.gameObject, toothPouch);
		Engine.Run(0.3f);
		// The pouch dropped on the fairy is at pos1's x 0.3 later and is destroyed 6.2 after that,
		// enabling the wand and showing the second pouch.
		Assert.Equal(tui.pos1.position.x, tui.transform.position.x);
		Engine.Run(6.2f);
		Assert.True(tui == null);
		Assert.True(gay.enabled && tui.tui2.activeSelf);
		Engine.Step();
		H.Drag(gay.gameObject, gay.rangbe);
		Engine.Run(8.5f);
		// The wand dropped on the tooth is used up by Engine.Run(8.5f); 2.1 later the dream is at
		// x scale 5 with the smiling mouth.
		Assert.True(gay == null);
		Engine.Run(2.1f);
		Assert.Equal(5f, mo.transform.localScale.x);
		Assert.True(mo.MiengCuoi.activeSelf && !mo.miengthuong.activeSelf);
		Assert.True(gift.enabled);
		Engine.Step();
		H.Drag(gift.gameObject, toothPouch);
		Engine.Run(1.4f);
		// The gift dropped on the fairy opens the wrap popup and is destroyed.
		Assert.True(popup.activeSelf && gift == null);
		Engine.Run(0.6f);
		H.Tap(box.gameObject);
		Assert.Contains("mohop", box.GetComponent<Animator>().triggers);
		Engine.Run(2.1f);
		Assert.True(wrap.activeSelf && box.btx.activeSelf);
		Engine.Run(1.5f);
		int id = nhan.id;
		// With id 4, for example, the wrong gift is index (4 + 1) % 5 = 0; with five gifts this
		// index is never the same as id.
		GameObject wrong = nhan.cacqua[(id + 1) % 5], right = nhan.cacqua[id];
		H.Drag(wrong, mo.boxnhan);
		Engine.Run(0.4f);
		// A wrong gift returns and the receiver collider stays on; the right one disappears at
		// once, and the box fires donghop 1.4 later.
		Assert.True(wrong.On() && nhan.GetComponent<Collider2D>().enabled);
		H.Drag(right, mo.boxnhan);
		Assert.False(right.On());
		Engine.Run(1.4f);
		Assert.Contains("donghop", box.GetComponent<Animator>().triggers);
		Engine.Run(3.1f);
		// Engine.Run(3.1f) after closing, the wrap is destroyed and the box hint shows; tapping
		// the box sends it to posdequa's x, within 0.1, and the load object follows.
		Assert.True(wrap == null && box.hd.activeSelf);
		H.Tap(box.gameObject);
		Engine.Run(3.6f);
		Assert.Equal(box.posdequa.position.x, box.transform.position.x, 1);
		Engine.Run(3);
		Assert.True(box.load.activeSelf);
		// boxnhanvat may be destroyed or only hidden; either passes.
		Assert.False(box.boxnhanvat != null && box.boxnhanvat.activeSelf);
		H.NoErrors();
	}

	/// <summary>
	/// Items stand at (3i, 0) and their targets at (3i, 10), and each target's itemvitri points
	/// back at its item; items start with their drag script off and the load object hidden.
	/// </summary>
	static BtXdondo Tidy(int count, out GameObject[] items, out GameObject[] targets)
	{
		H.Boot();
		popUpDonDo pop = H.O("popUpDonDo").W<popUpDonDo>();
		BtXdondo x = H.O("BtXdondo").W<BtXdondo>();
		x.load.SetActive(false);
		items = pop.cacItem = new GameObject[count];
		targets = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			items[i] = H.O("item" + i, 3 * i, 0, "d");
			KeoThaItemDonDo item = items[i].W<KeoThaItemDonDo>();
			item.enabled = false;
			targets[i] = item.vatdich;
			targets[i].transform.position = new Vector3(3 * i, 10, 0);
			targets[i].GetComponent<Collider2D>().enabled = true;
			targets[i].W<NhanVatDonDoLv3>().itemvitri = items[i];
		}
		Engine.Step();
		return x;
	}

	[Fact]
	public void FiveItemsPutAwayFinishTheTidyUpAndAMissGoesBack()
	{
		BtXdondo x = Tidy(5, out GameObject[] items, out GameObject[] targets);
		H.Tap(items[0]);
		// Tapping an item creates its hint.
		Assert.True(items[0].GetComponent<KeoThaItemDonDo>().hd != null);
		Engine.Run(1);
		// A drop at (0, 5) misses the target at (0, 10); the item hides and is back at y 0 after
		// Engine.Run(0.3f).
		H.Drag(items[0], new Vector2(0, 5));
		Assert.False(items[0].On());
		Engine.Run(0.3f);
		Assert.Equal(0f, items[0].P().y, 3);
		Assert.True(items[0].On());
		for (int i = 0; i < 5; i++)
		{
			H.Drag(items[i], targets[i]);
			// A correct drop hides the target right away, and the last item ends at its target's y
			// of 10.
			Assert.False(targets[i].On());
		}
		Engine.Run(1.5f);
		Assert.Equal(10f, items[4].P().y, 3);
		Engine.Run(2.6f);
		Assert.False(x.load.activeSelf);
		// After Engine.Run(2.6f) popUpKem has x scale 0 and load is still hidden; load shows two
		// runs later.
		Assert.Equal(0f, x.popUpKem.transform.localScale.x);
		Engine.Run(2);
		Assert.True(x.load.activeSelf);
		H.NoErrors();
	}

	[Fact]
	public void FourItemsDoNotFinishTheTidyUp()
	{
		// One item short, load stays hidden and popUpKem keeps x scale 1 even after Engine.Run(8).
		BtXdondo x = Tidy(4, out GameObject[] items, out GameObject[] targets);
		Engine.Run(1);
		for (int i = 0; i < 4; i++) H.Drag(items[i], targets[i]);
		Engine.Run(8);
		Assert.False(x.load.activeSelf);
		Assert.Equal(1f, x.popUpKem.transform.localScale.x);
	}
}
