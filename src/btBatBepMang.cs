/*
 * Click toggle with two phases selected by chedo. The first click shows imgtat and lua, and one
 * second later arms lomuoi's KeoCacVatLv9 with hddomuoi as its hd2. Once TatBep has been called,
 * the next click shows imgbat, hides lua, and one second later shows diaHoanTien.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class BtBatBepMang : MonoBehaviour
{
	public GameObject hd;
	public GameObject lua;
	public GameObject lomuoi;
	public GameObject hddomuoi;
	public GameObject diaHoanTien;
	 bool chedo;
	public Sprite imgbat, imgtat;
	void Start()
	{	
		GetComponent<Collider2D> ().enabled = true;
		hd.SetActive (true);
	}
	public void TatBep(){
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
		chedo = true;
	}
	void Update()
	{	
	}
	void OnMouseDown(){
		// Each branch disables the collider. The second branch can therefore run only after TatBep
		// turns the collider back on, and both branches cannot run on one click.
		if (GetComponent<Collider2D> ().enabled == true && chedo == false) {
			ControllerSound.sound.Amthanh (5);
			hd.SetActive (false);
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<SpriteRenderer> ().sprite = imgtat;
			lua.SetActive (true);
			ControllerAniTien.tientien.TienCuoi ();
			StartCoroutine (next ());
		}

		if (GetComponent<Collider2D> ().enabled == true && chedo == true) {
			ControllerSound.sound.Amthanh (3);
			ControllerAniTien.tientien.TienCuoi();
			hd.SetActive (false);
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<SpriteRenderer> ().sprite = imgbat;
			lua.SetActive (false);
				StartCoroutine(next2());
		}
	}
	IEnumerator next()
	{
		yield return new WaitForSeconds (1f);
		lomuoi.GetComponent<KeoCacVatLv9> ().khoidong ();
		lomuoi.GetComponent<KeoCacVatLv9> ().domangtay = true;
		lomuoi.GetComponent<KeoCacVatLv9> ().hd2 = hddomuoi;
	}
	IEnumerator next2()
	{
		yield return new WaitForSeconds (1f);
		diaHoanTien.SetActive (true);
	}

}
