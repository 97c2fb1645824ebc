/*
 * Lets the player drag a fish. Pressing records the start position and grows the fish to full
 * scale, and dragging follows the pointer. Releasing shrinks it back to 0.4, returns it to the
 * start and re-enables its collider 0.3 s later. DiaHoanThien ends a drag early by clearing keo
 * and the collider when the fish reaches the plate.
 */
using UnityEngine;
using System.Collections;

public class KeoCaChin : MonoBehaviour {
	public GameObject hd;
	public GameObject hd2;
	public GameObject khoi;
	Vector3 posStart;
	Vector2 offset;
	public bool keo;
	Transform cha;
	// Use this for initialization
	void Start () {
		gameObject.transform.SetParent(cha);
		// Start places the fish at z = -1, but dragging writes a Vector2 into position, so z
		// becomes 0 once the fish is moved.
		transform.position =new Vector3(transform.position.x,transform.position.y,-1);
		GetComponent<Collider2D> ().enabled = true;
		khoi.SetActive (true);
		if (hd != null) {
			hd.SetActive(true);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled ) {
			ControllerSound.sound.Amthanh (0);
			if (hd2 != null) {
				hd2.SetActive (true);
			}
			if (hd != null) {
				hd.SetActive (false);
			}
			posStart = transform.position;
			keo = true;
			// The offset keeps the grabbed point under the pointer instead of snapping the fish's
			// centre to it.
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
			iTween.ScaleTo (transform.gameObject, iTween.Hash ("scale", new Vector3(1,1,0),"time",0.3f, "easetype", iTween.EaseType.linear));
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
			iTween.ScaleTo (transform.gameObject, iTween.Hash ("scale", new Vector3(0.4f,0.4f,0),"time",0.3f, "easetype", iTween.EaseType.linear));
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

}
