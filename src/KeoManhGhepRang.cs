/*
 * Makes this piece draggable. A press while its collider is on records the start position, shows
 * vitriDick's sprite and stops the animator. Dragging follows the pointer, and release hides
 * vitriDick and sends the piece back. The collider and animator come back on 0.3 s later. hd, if
 * set, is shown at Start and destroyed on the first press.
 */
using UnityEngine;
using System.Collections;

public class KeoManhGhepRang : MonoBehaviour {
public GameObject hd;
public GameObject vitriDick;
Vector3 posStart;
Vector2 offset;
public  bool keo;
	// Use this for initialization
	void Start () {
		if (hd != null) {
			hd.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown () {

		if (GetComponent<Collider2D> ().enabled == true) {


			ControllerSound.sound.Amthanh (2);

			vitriDick.GetComponent<SpriteRenderer> ().enabled = true;
			if (hd != null)
				Destroy (hd.gameObject);
			GetComponent<Animator> ().enabled = false;
			posStart = transform.position;
			keo = true;
			// Keeps the grab point: with the piece at (3,1) and the pointer at (2,1) the offset is
			// (1,0), so the piece stays one unit right of the pointer.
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

			vitriDick.GetComponent<SpriteRenderer> ().enabled = false;
			keo = false;
			// The collider stays off during the 0.3 s return so a new press can't start mid-tween.
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh (3);
			iTween.MoveTo (gameObject, iTween.Hash ("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0.5f, 0.3f, 0f), "time", 0.2f,"easetype",iTween.EaseType.linear));
			StartCoroutine (BatBox ());
		}
	}

	IEnumerator BatBox(){
		yield return new WaitForSeconds(0.3f);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
	}


}
