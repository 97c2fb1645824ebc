/*
 * Runs once on Start as a timed scene change. It raises banAn's sorting order to 20, destroys
 * cacVatHide and activates cacVatShow, moves be to posBe and plays VoTay, then enables dragging on
 * each miengca item and destroys its own GameObject.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class ChuyenSangAn : MonoBehaviour
{
	public GameObject banAn;
	public GameObject be;
	public Transform posBe;
	public  GameObject[] miengca;
	public GameObject[] cacVatHide;
	public GameObject[] cacVatShow;

	void Start()
	{	
		StartCoroutine (chay ());
	}
	IEnumerator chay()
	{
		yield return new WaitForSeconds (1f);
		banAn.GetComponent<SpriteRenderer> ().sortingOrder = 20;
		for (int i = 0; i < cacVatHide.Length; i++) {
			Destroy (cacVatHide [i].gameObject);
		}
		for (int i = 0; i < cacVatShow.Length; i++) {
			
			cacVatShow [i].SetActive (true);
		}
		yield return new WaitForSeconds (1f);
		ControllerAniTien.tientien.Phep ();
		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo (be.gameObject, iTween.Hash ("position", posBe.position, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		ControllerSound.sound.battiengbecuoi ();
		be.GetComponent<Animator> ().SetTrigger ("VoTay");
		yield return new WaitForSeconds (1f);
		for (int i = 0; i < miengca.Length; i++) {
			miengca [i].GetComponent<KeoCacVatLv9> ().enabled = true;
		}
		yield return new WaitForSeconds (1f);
		// With five one-second waits, the whole sequence ends 5 s after Start.
		Destroy (this.gameObject);

	}
	void Update()
	{	
	}
}
