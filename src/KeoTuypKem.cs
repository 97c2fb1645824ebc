/*
 * Runs a drag-and-return for the paste tube. Start moves objdanhRang into place, and batboxx
 * unlocks dragging after 1 s. Pressing stores the start position and the pointer offset, hides
 * lap's sprite but enables its collider, and shows effectKem. Dragging follows the pointer.
 * Releasing sends the tube back over 0.3 s, reverses the lap and effect changes, and re-enables
 * the collider only after the return ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KeoTuypKem : MonoBehaviour {
	public Transform postarGetDanhRang;
	public GameObject lap;
	public GameObject effectKem;
	public GameObject objdanhRang;
	Vector3 posStart;
	Vector2  offset ;
	public bool keo;
	// Use this for initialization
	void Start () {
		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo(objdanhRang.gameObject, iTween.Hash("position", postarGetDanhRang.position,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
		StartCoroutine (batboxx ());
	}
	IEnumerator batboxx()
	{
		yield return new WaitForSeconds (1f);
		GetComponent<Animator> ().enabled = true;
		GetComponent<Collider2D> ().enabled = true;
	}
	// Update is called once per frame
	void Update () {

	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled == true) {
			ControllerSound.sound.Amthanh (0);
			keo = true;
			posStart = transform.position;
			// The offset keeps the grab point under the pointer, so the tube's centre does not
			// jump to it; for example, a tube at (2,1) with the pointer at (1.5,1) gives (0.5,0).
			offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
			lap.GetComponent<SpriteRenderer> ().enabled = false;
			lap.GetComponent<Collider2D>().enabled = true;
			effectKem.SetActive (true);
		}
	}
	void OnMouseDrag()
	{
		if (keo) {
			Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector2(mousePos.x, mousePos.y)+offset;
		}
	}
	void OnMouseUp(){
		if(keo){
			keo = false;
			GetComponent<Collider2D>().enabled = false;
			ControllerSound.sound.Amthanh (3);
			iTween.MoveTo(transform.gameObject, iTween.Hash("position", posStart,"time",0.3f,"easetype",iTween.EaseType.linear));
			lap.GetComponent<SpriteRenderer> ().enabled = true;
			lap.GetComponent<Collider2D>().enabled = false;
			effectKem.SetActive (false);
			StartCoroutine (batbox ());
		}
	}
	IEnumerator batbox(){
		yield return new WaitForSeconds (0.3f);
		GetComponent<Collider2D> ().enabled = true;
	}
}
