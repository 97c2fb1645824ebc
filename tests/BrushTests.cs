using UnityEngine;
using Xunit;

// J14 toothbrush making, J15 toothpaste making, J16 brushing and combing.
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
		for (int i = 0; i < 4; i++) keo.pointEff[i] = keo.Points[i];
		keo.keoCat.transform.position = new Vector3(12, 0, 0);
		CsKeoCat cat = keo.keoCat.W<CsKeoCat>();
		cat.enabled = false;
		BoxcatLong box2 = keo.keoCat.Child(cat.boxCat, 1).W<BoxcatLong>();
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
		H.Drag(parts[0], new Vector2(0, -5));
		Engine.Run(0.3f);
		Assert.True(parts[0].On());
		Assert.Equal(0f, parts[0].P().y, 3);
		for (int i = 0; i < 3; i++)
		{
			H.Drag(parts[i], new Vector2(2 * i, 5));
			Assert.Equal(2 * i, parts[i].P().x, 3);
		}
		Engine.Run(1.1f);
		Assert.True(keo.BanChai.On());
		Engine.Run(1.1f);
		H.Drag(keo.gameObject, new Vector2(9, -5));
		Engine.Run(0.4f);
		Assert.True(keo.gameObject.On());
		H.Drag(keo.gameObject, keo.vitritarGetBanChai.position);
		Assert.False(keo.BanChai.On());
		Engine.Run(10.5f);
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
}
