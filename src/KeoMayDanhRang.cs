/*
 * Makes this tool draggable. A press shows boxchai and hd2 if set, hides hd and records the rest
 * position. Dragging follows the pointer. A release sends the tool back at scale 0.23, then after
 * 0.3 s shows hd and re-enables the collider so it can be tried again. xong ends the step, and one
 * second later KeoMayXitThuoc is enabled on thuocte.
 */
using UnityEngine;
using System.Collections;

public class KeoMayDanhRang : MonoBehaviour {
	public GameObject hd;
	public GameObject boxchai;
	public GameObject hd2;
	public GameObject thuocte;
	Vector3 posStart;
	Vector2 offset;
	public bool keo;
	void Start () {
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown () {

		if (GetComponent<Collider2D> ().enabled == true) {

			ControllerSound.sound.Amthanh (2);

			if (hd2 != null)
				hd2.SetActive (true);
			boxchai.SetActive (true);
			hd.SetActive (false);
			posStart = transform.position;
			keo = true;
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// Full size while held; a release and xong both shrink it back to 0.23.
			iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.2f,"easetype",iTween.EaseType.linear));

		}
	}
	void OnMouseDrag () {
		if (keo == true) {
			Vector2 curScreenPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Vector2 curPosition = curScreenPoint + offset;
			// Assigning a Vector2 sets z to 0, whatever depth the tool had.
			transform.position = new Vector2 (curPosition.x, curPosition.y);


		}
	}

	void OnMouseUp () {
		if (keo == true) {
			if (hd2 != null)
				hd2.SetActive (false);
			boxchai.SetActive (false);
			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh (3);
			iTween.MoveTo (gameObject, iTween.Hash ("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0.23f, 0.23f, 0f), "time", 0.2f,"easetype",iTween.EaseType.linear));
			StartCoroutine (BatBox ());
		}
	}

	IEnumerator BatBox(){
		yield return new WaitForSeconds(0.3f);
	
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;

	}

	/// <summary>
	/// Unlike a release, xong starts no BatBox, so the collider stays off and the tool can't be
	/// picked up again. It also clears any rotation and returns to posStart from the last press.
	/// </summary>
	public void xong(){
		if (hd2 != null)
			hd2.SetActive (false);
		keo = false;
		GetComponent<Animator> ().enabled = false;
		GetComponent<Collider2D> ().enabled = false;
	transform.localEulerAngles=new Vector3(0,0,0);
		ControllerSound.sound.Amthanh (3);
		iTween.MoveTo (gameObject, iTween.Hash ("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0.23f, 0.23f, 0f), "time", 0.2f,"easetype",iTween.EaseType.linear));

		// The delay lets the 0.3 s return finish before the next tool is armed.
		Invoke ("next", 1f);
	}

	void next(){
		thuocte.GetComponent<KeoMayXitThuoc>().enabled=true;
	}
}
