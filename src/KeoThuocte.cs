/*
 * A draggable item that grows while it is held and shrinks back on release. On press it records
 * posStart and the grab offset, shows boxchai and hd2, hides the hint and scales up to (1,1,0). A
 * drag follows the pointer while keo is set. A release hides boxchai, tweens back to posStart,
 * rescales to 0.23 and keeps the collider off for 0.3 s. xong is the public finishing step. It
 * freezes the item, returns it to its resting pose and enables thuocte's Animator one second
 * later.
 */
using UnityEngine;
using System.Collections;

public class KeoThuocte : MonoBehaviour {
	public GameObject hd;
	public GameObject boxchai;
	public GameObject hd2;
	public GameObject thuocte;
	private Vector3 posStart;
	private Vector2 offset;
	public bool keo;
	void Start () {
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;

	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled==true){
			if (hd2 != null) {
				hd2.SetActive (true);
			}
			boxchai.SetActive (true);
			hd.SetActive (false);
			posStart = transform.position;
			keo = true;
			offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// The z scale is set to 0, which leaves a flat 2D sprite unchanged on screen.
			iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3 (1f,1f,0f), "time",0.2f, "easetype", iTween.EaseType.linear));
		}
	}
	void OnMouseDrag(){
		if (keo) {
			Vector2 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			transform.position = mousePos + offset;
		}
	}
	/// <summary>
	/// This re-arms the collider and the hint only after the 0.3 s return tween has finished.
	/// </summary>
	IEnumerator BatBox(){
		yield return new WaitForSeconds (0.3f);
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
	}
	void OnMouseUp(){
		if (keo) {
			if (hd2 != null) {
				hd2.SetActive (false);
			}
			boxchai.SetActive (false);
			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3 (0.23f,0.23f,0f), "time",0.2f, "easetype", iTween.EaseType.linear));
			StartCoroutine (BatBox ());
		}
	}
	/// <summary>
	/// The Animator and the collider are turned off, so the item can't be animated or grabbed
	/// again.
	/// </summary>
	public void xong(){
		keo = false;
		GetComponent<Animator> ().enabled = false;
		GetComponent<Collider2D> ().enabled = false;
		// The rotation is zeroed explicitly because disabling the Animator leaves the transform at
		// its last animated pose.
		transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
		// posStart is the position recorded at the last press, so this relies on OnMouseDown
		// having run at least once.
		iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3 (0.23f,0.23f,0f), "time",0.2f, "easetype", iTween.EaseType.linear));
		Invoke ("next", 1f);
	}
	void next(){
		thuocte.GetComponent<Animator> ().enabled = true;
	}
}
