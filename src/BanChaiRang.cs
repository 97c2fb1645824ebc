/*
 * Lets the player drag this object and switches kemdanhrang around each drag. A press while the
 * collider is on hides hd, swaps to banchaiup, hides kemdanhrang's sprite and parks it at
 * poskemdanh; dragging follows the pointer; release shows kemdanhrang at poskemm and tweens this
 * object back to where the press began. batdau must run first to turn the collider on.
 */
using UnityEngine;
using System.Collections;

public class BanChaiRang : MonoBehaviour {

	/// <summary>
	/// Set in Start so other scripts can reach the most recently started instance.
	/// </summary>
	public static BanChaiRang chienbanchai;
	private Vector3 posStart;
	private Vector2 offset;
	public bool keo;
	public GameObject kemdanhrang;
	public GameObject hd;
	public Transform poskemm;
	public Transform poskemdanh;

	public Sprite banchaiup;
	public Sprite banchaingua;

	// Use this for initialization
	void Start () {
		chienbanchai = this;
	}

	public void batdau(){
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled) {
			if(hd != null){hd.SetActive(false);}
			GetComponent<SpriteRenderer>().sprite = banchaiup;

			kemdanhrang.GetComponent<SpriteRenderer>().enabled = false;
			kemdanhrang.GetComponent<Collider2D> ().enabled = true;
			kemdanhrang.transform.position = new Vector2(poskemdanh.position.x,poskemdanh.position.y);

			keo = true;
			posStart = transform.position;
			// Keeps the grab point fixed: object at (2,1) pressed at world (1.5,0.5) gives offset
			// (0.5,0.5), so a pointer at (3,2) puts it at (3.5,2.5).
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
		}
	}
	void OnMouseDrag(){
		if (keo) {
			Vector2 mouseposs = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			transform.position = new Vector2(mouseposs.x,mouseposs.y) + offset;
		}
	}
	void OnMouseUp(){
		if (keo) {
			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			kemdanhrang.GetComponent<Collider2D> ().enabled = false;
			GetComponent<SpriteRenderer>().sprite = banchaingua;
			
			kemdanhrang.GetComponent<SpriteRenderer>().enabled = true;
			kemdanhrang.transform.position = new Vector2(poskemm.position.x,poskemm.position.y);

			// The 0.3 s tween time matches the wait in batbox, so both colliders return just as
			// the object arrives.
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
			StartCoroutine(batbox());
		}
	}
	/// <summary>
	/// The brush and paste colliders turn on again only once the brush is back at posStart.
	/// </summary>
	IEnumerator batbox(){
		yield return new WaitForSeconds (0.3f);
		GetComponent<Collider2D> ().enabled = true;
		kemdanhrang.GetComponent<Collider2D> ().enabled = true;
		if(hd != null){	hd.SetActive (true);}

	}
}
