/*
 * Picks item idd. A press locks this button and each one in BtConlai and hides this sprite, then a
 * copy of imgBay flies to posVaybay over 0.5 s. After that a finish effect plays at the target,
 * CsThayVuongMien.vuongmien.SelectMu gets idd and the buttons unlock.
 */
using UnityEngine;
using System.Collections;

public class BtChonMu : MonoBehaviour {
	public int idd;
	public GameObject imgBay;
	public GameObject[] BtConlai;
	private GameObject PreFabAnh;
	public Transform posVaybay;
	
	private GameObject effect;
	// Use this for initialization
	void Start () {
		effect = Resources.Load ("effectxong", typeof(GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled) {
			ControllerSound.sound.Amthanh(4);
			for (int i = 0; i < BtConlai.Length; i++) {
				BtConlai [i].GetComponent<Collider2D>().enabled = false;
			}
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<SpriteRenderer> ().enabled = false;
			PreFabAnh = Instantiate (imgBay, transform.position, Quaternion.identity) as GameObject;
			StartCoroutine (tiep ());
		}
	}
	IEnumerator tiep(){
		yield return new WaitForSeconds (0.1f);
		ControllerSound.sound.Amthanh(2);
		iTween.MoveTo (PreFabAnh.gameObject, iTween.Hash("position",posVaybay.position,"time",0.5f,"easetype",iTween.EaseType.linear));
		// The wait equals the tween time, so the copy is at posVaybay when it is destroyed.
		yield return new WaitForSeconds (0.5f);
		ControllerAniTien.tientien.TienCuoi ();
		Instantiate (effect,posVaybay.position,Quaternion.identity);
		Destroy (PreFabAnh.gameObject);
		CsThayVuongMien.vuongmien.SelectMu (idd);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<SpriteRenderer> ().enabled = true;
		// The other buttons unlock 0.1 s after this one.
		yield return new WaitForSeconds (0.1f);
		for (int i = 0; i < BtConlai.Length; i++) {
			BtConlai [i].GetComponent<Collider2D>().enabled = true;
		}
	}
}
