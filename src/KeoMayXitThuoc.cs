/*
 * Makes this tool draggable. A press shows boxxit and hd2 if set, hides hd and records the rest
 * position. Dragging follows the pointer. A release sends the tool back at scale 0.23, then after
 * 0.3 s shows hd and re-enables the collider. xong ends the step, destroys boxxit and one second
 * later activates dianho.
 */
using UnityEngine;
using System.Collections;

public class KeoMayXitThuoc : MonoBehaviour {
	public GameObject hd;
	public GameObject boxxit;
	public GameObject hd2;
	public GameObject dianho;
	Vector3 posStart;
	Vector2 offset;
	public bool keo;
	// Use this for initialization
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
			boxxit.SetActive (true);
			hd.SetActive (false);
			posStart = transform.position;
			keo = true;
			// Pointer-to-centre offset, kept while dragging so the tool doesn't jump onto the
			// pointer.
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
			iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.2f,"easetype",iTween.EaseType.linear));

		}
	}
	void OnMouseDrag () {
		if (keo == true) {
			Vector2 curScreenPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Vector2 curPosition = curScreenPoint + offset;
			transform.position = new Vector2 (curPosition.x, curPosition.y);


		}
	}

	void OnMouseUp () {
		if (keo == true) {
			if (hd2 != null)
				hd2.SetActive (false);
			boxxit.SetActive (false);
			keo = false;
			// The collider is off until BatBox restores it 0.3 s later, so no press lands during
			// the return tween.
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
	/// Leaves the collider off with no BatBox, so this tool can't be pressed again. That also means
	/// the destroyed boxxit is never reached by OnMouseDown or OnMouseUp afterwards.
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
		Destroy (boxxit.gameObject);
		// One second covers the 0.3 s return before dianho appears.
		Invoke ("next", 1f);
	}

	void next(){
		dianho.SetActive (true);
	}
}
