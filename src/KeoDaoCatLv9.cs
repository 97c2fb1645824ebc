/*
 * Drags the knife. Pressing raises it to sorting order 29 and shows boxCat, and dragging follows
 * the pointer. Releasing hides boxCat, returns the knife upright to its start, and restores order,
 * hint and collider after 0.3 s. ve performs the same return without sound and leaves the collider
 * disabled, for callers that end the cut.
 */
using UnityEngine;
using System.Collections;

public class KeoDaoCatLv9 : MonoBehaviour {
	public GameObject hd;
	public GameObject hd2;
	public GameObject boxCat;
	Vector3 posStart;
	Vector2 offset;
	public bool keo;
	int oderStart;
	// Use this for initialization
	void Start () {
		// Read once in Start rather than in khoidong, so re-arming later always restores the order
		// the knife began with.
		oderStart = GetComponent<SpriteRenderer> ().sortingOrder;
		khoidong ();
	}
	public void khoidong(){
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
			ControllerSound.sound.Amthanh (0);
			// boxCat is used without a null check throughout this class, so it must be assigned.
			boxCat.SetActive (true);
			GetComponent<SpriteRenderer> ().sortingOrder = 29;
			if (hd2 != null) {
				hd2.SetActive (true);
			}
			if (hd != null) {
				hd.SetActive (false);
			}
			posStart = transform.position;
			keo = true;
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
			if (hd2 != null) {
				hd2.SetActive (false);
			}
			boxCat.SetActive(false);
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
		if (hd2 != null) {
			hd2.SetActive (false);
		}
		keo = false;
		boxCat.SetActive(false);
		GetComponent<Collider2D> ().enabled = false;
		iTween.RotateTo (gameObject, iTween.Hash ("rotation", new Vector3(0,0,0),"time",0.3f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart,"time",0.3f, "easetype", iTween.EaseType.linear));
		transform.localEulerAngles = new Vector2 (0, 0);

		StartCoroutine (tranoder ());
		}
	/// <summary>
	/// Waits out the 0.3 s return tween before dropping the knife back to its resting order, so it
	/// stays drawn on top while it moves.
	/// </summary>
	IEnumerator tranoder(){
		yield return new WaitForSeconds (0.3f);
		GetComponent<SpriteRenderer> ().sortingOrder = oderStart;
		
		}
	}
