/*
 * Drags the pan. Pressing shows hd2 and dragging follows the pointer; a release away from any
 * target sends the pan back and re-enables its collider after 0.3 s. Dropping it on the object
 * named BoxDatChao snaps it there, locks both colliders and enables BtBatBepMang half a second
 * later. khoidong is public so that DiaHoanThien can re-arm the pan after giving it a new hd2.
 */
using UnityEngine;
using System.Collections;

public class KeoChaoLenBep : MonoBehaviour {
	public GameObject hd;
	public GameObject hd2;
	public GameObject btBatBep;
	Vector3 posStart;
	Vector2 offset;
	public bool keo;
	// Use this for initialization
	void Start () {
		khoidong ();
	}
	public void khoidong(){
			if (hd != null) {
				hd.SetActive(true);
			}
			GetComponent<Collider2D> ().enabled = true;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled) {
			ControllerSound.sound.Amthanh (0);
			posStart = transform.position;
			if (hd2 != null) {
				hd2.SetActive (true);
			}
			if (hd != null) {
				hd.SetActive (false);
			}
			keo = true;
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
		}
	}
	void OnMouseDrag(){
		if (keo) {
			Vector2 curScreenPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			transform.position = (new Vector2 (curScreenPoint.x, curScreenPoint.y) + offset);
		}
	}
	void OnMouseUp(){
		if (keo) {
			if (hd2 != null) {
				hd2.SetActive (false);
			}
			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh (1);
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart,"time",0.3f, "easetype", iTween.EaseType.linear));
			StartCoroutine (BatBox());
		}
	}
	IEnumerator BatBox(){
		yield return new WaitForSeconds (0.3f);
		if (hd != null) {
			hd.SetActive(true);
		}
		GetComponent<Collider2D> ().enabled = true;
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "BoxDatChao") {
			ControllerSound.sound.Amthanh(1);
			// hd2 is used here without a null check, so it must be assigned before the pan can
			// reach the box.
			hd2.SetActive(false);
			other.GetComponent<Collider2D>().enabled=false;
			GetComponent<Collider2D>().enabled=false;
			// Clearing keo along with the collider stops OnMouseUp from sending the pan back while
			// it moves onto the box.
			keo = false;
			iTween.MoveTo (gameObject, iTween.Hash ("position", other.transform.position,"time",0.5f, "easetype", iTween.EaseType.linear));
			StartCoroutine (batbep());
		}
	}
	IEnumerator batbep(){
		yield return new WaitForSeconds (0.5f);
		ControllerAniTien.tientien.TienCuoi ();
		btBatBep.GetComponent<BtBatBepMang> ().enabled = true;
	}
}
