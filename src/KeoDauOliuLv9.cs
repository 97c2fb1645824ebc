/*
 * Drags the oil bottle. Pressing raises it to sorting order 29 and shows hd2, and dragging follows
 * the pointer. Releasing sets the upright imgdung sprite, hides effectkemtheo and returns the
 * bottle to its start, restoring order and collider after 0.3 s. DoDauAnCaBanDau calls ve once
 * pouring is complete; ve returns the bottle but leaves the collider off.
 */
using UnityEngine;
using System.Collections;

public class KeoDauOliuLv9 : MonoBehaviour {
	public GameObject hd;
	public GameObject hd2;
	public GameObject effectkemtheo;
	Vector3 posStart;
	Vector2 offset;
	public bool keo;
	int oderStart;
	public Sprite imgdung;
	// Use this for initialization
	void Start () {
		khoidong ();
	}
	public void khoidong(){
		oderStart = GetComponent<SpriteRenderer> ().sortingOrder;
		if (hd != null) {
			hd.SetActive(true);
		}
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled=true;
	}
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unlike the other drag scripts here, pressing plays no sound.
	/// </summary>
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled) {
			GetComponent<SpriteRenderer> ().sortingOrder = 29;
			if (hd2 != null) {
				hd2.SetActive (true);
			}
			if (hd != null) {
				hd.SetActive (false);
			}
			posStart = transform.position;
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
			if (effectkemtheo != null) {
				effectkemtheo.SetActive(false);
			}
			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			// Resets the sprite in case a pour area left it showing the tilted one.
			GetComponent<SpriteRenderer> ().sprite = imgdung;
			iTween.RotateTo (gameObject, iTween.Hash ("rotation", new Vector3(0,0,0),"time",0.3f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart,"time",0.3f, "easetype", iTween.EaseType.linear));
			StartCoroutine (BatBox());
		}
	}
	
	IEnumerator BatBox(){
		yield return new WaitForSeconds (0.3f);
		GetComponent<SpriteRenderer> ().sortingOrder = oderStart;
		if (hd != null) {
			hd.SetActive(true);
		}
		GetComponent<Collider2D> ().enabled = true;
	}
	public void ve(){
		if (hd2 != null) {
			hd2.SetActive (false);
		}
		keo = false;
		GetComponent<Collider2D> ().enabled = false;
		iTween.RotateTo (gameObject, iTween.Hash ("rotation", new Vector3(0,0,0),"time",0.3f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart,"time",0.3f, "easetype", iTween.EaseType.linear));
		// ve does not touch the sprite; DoDauAnCaBanDau sets its upright sprite itself before
		// calling this.
		transform.localEulerAngles = new Vector2 (0, 0);
		
		StartCoroutine (tranoder ());
	}
	IEnumerator tranoder(){
		// Restores the order only after the 0.3 s return tween, so the bottle stays on top while
		// it moves.
		yield return new WaitForSeconds (0.3f);
		GetComponent<SpriteRenderer> ().sortingOrder = oderStart;
		
	}
}
