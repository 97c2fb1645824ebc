/*
 * Makes this object draggable once batdau arms it, and fades an object named bomnguaroi while this
 * object is dragged over it. A press scales it to 1 and records its start position and pointer
 * offset. On release it shrinks to 0.4, slides back, and batbox re-arms it 0.3 seconds later. When
 * the alpha of bomnguaroi reaches zero, the drag ends, this object returns and menu2 is shown one
 * second later.
 */
using UnityEngine;
using System.Collections;

public class CsChaiLong : MonoBehaviour {
	public GameObject hd1;
	public GameObject hd2;
	public GameObject longrung;
	public GameObject menu2;
	private Vector3 posStart;
	/// <summary>
	/// This is the object position minus the pointer world point at press time. Adding it during
	/// the drag keeps the grab point under the pointer.
	/// </summary>
	private Vector2 offset;
	private GameObject effect;
	private bool keo;
	// Use this for initialization
	void Start () {
		effect = Resources.Load ("effectxong", typeof (GameObject))as GameObject;

		
	}
	public void batdau()
	{
		GetComponent<Animator> ().enabled = true;
		GetComponent<Collider2D> ().enabled = true;
		hd1.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled) {	
				ControllerSound.sound.Amthanh(6);
			GetComponent<Animator> ().enabled = false;	
			hd1.SetActive (false);
			hd2.SetActive (true);
			iTween.ScaleTo (transform.gameObject, iTween.Hash ("scale", new Vector3 (1f,1, 0), "time", 0.3f, "easetype", iTween.EaseType.linear));
			keo = true;
			posStart = transform.position;
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition); 
		}
	}
	void OnMouseDrag(){
		if (keo) {
			Vector2 posi=Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// Example: an object at (2, 1) with the pointer at (1.5, 0.5) gives an offset of (0.5,
			// 0.5), and a pointer at (3, 3) then puts the object at (3.5, 3.5). Assigning the
			// Vector2 result sets z to 0.
			transform.position = new Vector2 (posi.x, posi.y) + offset;
		}
	}
	void OnMouseUp(){
		if (keo) {
				ControllerSound.sound.Amthanh(6);
			hd2.SetActive (false);
			iTween.ScaleTo (transform.gameObject, iTween.Hash ("scale", new Vector3 (0.4f,0.4f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear));

			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
				StartCoroutine (batbox ());
		}
	}
	IEnumerator batbox()
	{
		yield return new WaitForSeconds (0.3f);
		
		
		GetComponent<Animator> ().enabled = true;	
		hd1.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
	}
	void OnTriggerStay2D(Collider2D other) {
		if (other.gameObject.name == "bomnguaroi") {
			if (keo == true) {
				// The alpha lives on the sprite, so fading carries over between separate drags.
				Color c= other.GetComponent<SpriteRenderer> ().color;
				c.a -= 0.01f;
				other.GetComponent<SpriteRenderer> ().color =c;
				// The second hint is hidden when alpha falls between 0.7 and 0.8, about 20 to 30
				// steps in.
				if (c.a <= 0.8f && c.a >= 0.7f) {
					hd2.SetActive (false);
				}
				if (c.a <= 0f) {
						ControllerAniTien.tientien.TienCuoi ();
					Instantiate (effect, other.transform.position, Quaternion.identity);
					// Clearing keo here makes the later OnMouseUp skip its own return and re-arm
					// branch.
					keo = false;
						iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
						iTween.ScaleTo (transform.gameObject, iTween.Hash ("scale", new Vector3 (0.4f,0.4f, 0), "time", 0.3f, "easetype", iTween.EaseType.linear));
						Invoke ("next", 1f);
				}
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.name == "bomnguaroi") {
				ControllerSound.sound.Amthanh(9);
			// A copy of longrung spawns on every entry, not just the first.
			Instantiate( longrung, transform.position, Quaternion.identity);
		}
	}
	void next()
	{
		menu2.SetActive (true);
	}

}
