/*
 * Makes this tool draggable. A press shows boxHan and hd2 if set, hides hd and records the rest
 * position. Dragging follows the pointer. A release sends the tool back at scale 0.23, then after
 * 0.3 s shows hd and re-enables the collider for another try. xong ends the step, and one second
 * later NhoRangSauHamDuoi is enabled on rangnhoruoi.
 */
using UnityEngine;
using System.Collections;

public class KeoMayHanRang : MonoBehaviour {
	public GameObject hd;
	public GameObject boxHan;
	public GameObject hd2;
	public GameObject rangnhoruoi;
	Vector3 posStart;
	Vector2 offset;
	public bool keo;
	/// <summary>
	/// DiaXucMieng enables this component at the end of its sequence; Start runs at that first
	/// enable, showing hd and arming the tool.
	/// </summary>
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
			boxHan.SetActive (true);
			hd.SetActive (false);
			posStart = transform.position;
			keo = true;
			// Offset from pointer to centre, kept while dragging so the tool doesn't jump to the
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
			boxHan.SetActive (false);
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
	/// Leaves the collider off and starts no BatBox, so the tool can't be picked up again. It also
	/// resets rotation and returns to posStart from the last press.
	/// </summary>
	public void xong(){
		if (hd2 != null)
			hd2.SetActive (false);
		keo = false;
		GetComponent<Animator> ().enabled = false;
		GetComponent<Collider2D> ().enabled = false;
		transform.localEulerAngles = new Vector3 (0, 0, 0);
		ControllerSound.sound.Amthanh (3);
		iTween.MoveTo (gameObject, iTween.Hash ("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0.23f, 0.23f, 0f), "time", 0.2f,"easetype",iTween.EaseType.linear));

		// The delay lets the 0.3 s return finish before the next step is enabled.
		Invoke ("next", 1f);
	}

	void next(){
		rangnhoruoi.GetComponent<NhoRangSauHamDuoi>().enabled=true;
	}
}
