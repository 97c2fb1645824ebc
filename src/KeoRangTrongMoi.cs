/*
 * Makes this object a draggable piece that springs back when released. Start arms both this
 * object's collider and ragdick's collider and shows the hint hd. A press records the start
 * position and the grab offset and sets keo. A drag follows the pointer while keo is set. A
 * release tweens the piece back to posStart and disables the collider for 0.3 s through BatBox.
 * Another script can clear keo to stop the drag and skip the return.
 */
using UnityEngine;
using System.Collections;

public class KeoRangTrongMoi : MonoBehaviour {
	public GameObject hd;
	public GameObject hd2;
	public GameObject ragdick;
	private Vector3 posStart;
	private Vector2 offset;
	public bool keo;
	void Start () {
		ragdick.GetComponent<Collider2D>().enabled = true;
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
	}
	void Update () {
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled==true){
			ControllerSound.sound.Amthanh (4);
			if (hd2 != null) {
				hd2.SetActive (true);
			}
			hd.SetActive (false);
			posStart = transform.position;
			keo = true;
			// The offset is the vector from the pointer to the object's centre, so the point that
			// was grabbed stays under the cursor. For example, a piece at (2,1) grabbed at (1.5,1)
			// has an offset of (0.5,0). Storing it in a Vector2 drops the z value.
			offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
		}
	}
	void OnMouseDrag(){
		if (keo) {
			Vector2 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// Adding two Vector2 values and assigning the result to position sets z to 0.
			transform.position = mousePos + offset;
		}
	}
	IEnumerator BatBox(){
		yield return new WaitForSeconds (0.3f);
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
	}
	/// <summary>
	/// The collider stays off while the piece tweens home, so a new press can't grab it mid-flight.
	/// </summary>
	void OnMouseUp(){
		if (keo) {
			if (hd2 != null) {
				hd2.SetActive (false);
			}
			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh (3);
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
			StartCoroutine (BatBox ());
		}
	}
}
