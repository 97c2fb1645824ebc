/*
 * Generic drag handler for items. Pressing lifts the sprite to sorting order 29 and shows hd2,
 * plus boxdick when domangtay is set. Releasing returns the item upright to its start, then
 * restores order, hint and collider after the 0.3 s tween. ve performs the same return for callers
 * that end a drag themselves, but leaves the collider off.
 */
using UnityEngine;
using System.Collections;

public class KeoCacVatLv9 : MonoBehaviour {
	public GameObject hd;
	public GameObject hd2;
	public GameObject effectkemtheo;
	public GameObject boxdick;
	Vector3 posStart;
	Vector2 offset;
	public bool keo;
	int oderStart;
	/// <summary>
	/// Gates boxdick: when false, boxdick is never toggled even if it is assigned.
	/// </summary>
	public bool domangtay;
	// Use this for initialization
	void Start () {
		khoidong ();
	}
	public void khoidong(){
		// Each call re-reads the current order and stores it as the resting value that BatBox and
		// tranoder restore.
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
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled) {
			if(boxdick!=null && domangtay){
				boxdick.SetActive(true);
			}
			ControllerSound.sound.Amthanh (0);
			GetComponent<SpriteRenderer> ().sortingOrder = 29;
			if (hd2 != null) {
				hd2.SetActive (true);
			}
			if (hd != null) {
				hd.SetActive (false);
			}
			posStart = transform.position;
			keo = true;
			// Subtracting the pointer's world point keeps the grabbed spot under the cursor;
			// assigning a Vector2 to position during the drag sets z to 0.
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
			if(boxdick!=null && domangtay){
				boxdick.SetActive(false);
			}
			if (hd2 != null) {
				hd2.SetActive (false);
			}
			if (effectkemtheo != null) {
				effectkemtheo.SetActive(false);
			}
			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh (1);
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
		if(boxdick!=null && domangtay){
			boxdick.SetActive(false);
		}
		if (hd2 != null) {
			hd2.SetActive (false);
		}
		keo = false;
		// Nothing in ve or tranoder turns the collider back on, so the item cannot be picked up
		// again until khoidong runs.
		GetComponent<Collider2D> ().enabled = false;
		ControllerSound.sound.Amthanh (1);
		iTween.RotateTo (gameObject, iTween.Hash ("rotation", new Vector3(0,0,0),"time",0.3f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart,"time",0.3f, "easetype", iTween.EaseType.linear));
		transform.localEulerAngles = new Vector2 (0, 0);
		
		StartCoroutine (tranoder ());
	}
	IEnumerator tranoder(){
		yield return new WaitForSeconds (0.3f);
		GetComponent<SpriteRenderer> ().sortingOrder = oderStart;

	}
}
