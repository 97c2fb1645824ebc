/*
 * Lets the player drag this sprite and snaps it back to where the drag began. On press it raises
 * the sorting order to 37 and records the start position and the pointer offset. On release it
 * returns over 0.3 s with the collider off, and bayve then restores the order and the collider.
 * boxNhanQua reads index and clears keo from outside.
 */
using UnityEngine;
using System.Collections;

public class KeoVatGoiQua : MonoBehaviour {
	public GameObject hd1;
	public GameObject hd2;
	Vector2 offset;
	Vector3 posStart;
	public bool keo = false;
	GameObject effect;
	int oderStart;
	public int index;
	// Use this for initialization
	void Start () {
		// Saved so bayve can restore it after the raised order of 37 used while dragging.
		oderStart =GetComponent<SpriteRenderer>().sortingOrder;
		this.GetComponent<Collider2D> ().enabled = true;
	}
	void  Awake(){
		effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (this.GetComponent<Collider2D> ().enabled) {
			ControllerSound.sound.Amthanh (0);
			GetComponent<SpriteRenderer> ().sortingOrder = 37;
			keo = true;
			posStart = transform.position;
			// The offset keeps the grab point under the pointer. For example, pressing 0.5 units
			// right of center gives offset (-0.5, 0), and OnMouseDrag adds it back to each pointer
			// position. The Vector2 conversion drops z.
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
			if (hd1 != null) {
				hd1.SetActive (true);
			}
			if (hd2 != null) {
				hd2.SetActive (false);
			}
		}
	}
	void OnMouseDrag(){
		if (keo == true) {


			Vector2 curPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			transform.position = new Vector2 (curPos.x, curPos.y) + offset;
		}
	}
	void OnMouseUp(){
		if (keo == true) {
			
			
			if (hd2 != null) {
				hd2.SetActive (true);
			}
			if (hd1 != null) {
				hd1.SetActive (false);
			}
			keo = false;
			// With the collider off, no new press can start until bayve turns it back on after the
			// 0.3 s return.
			this.GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh (3);
			iTween.MoveTo(transform.gameObject, iTween.Hash(
				"position",posStart,
				"time",0.3f,
				"easetype",iTween.EaseType.linear));
			StartCoroutine (bayve ());
		}

	}
	IEnumerator bayve(){
		yield return new WaitForSeconds (0.3f);
		GetComponent<SpriteRenderer> ().sortingOrder = oderStart;
		this.GetComponent<Collider2D> ().enabled = true;
	}
}
