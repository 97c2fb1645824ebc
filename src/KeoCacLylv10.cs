/*
 * Makes a sprite draggable with the mouse and springs it back to its start point when released,
 * raising its sorting order while it is held. Other scripts stop it mid-drag by clearing keo and
 * disabling its collider, and ve sends it home on request. khoidong records the starting sort
 * order and arms the collider, Animator and hint; it runs from Start.
 */
using UnityEngine;
using System.Collections;

public class KeoCacLylv10 : MonoBehaviour {
	public GameObject hd;

	public GameObject hd2;
	private Vector3 posStart;

	private Vector2 offset;
	public bool keo;
	/// <summary>
	/// The sort order captured in khoidong is restored after every return, so the piece drops back
	/// to its original drawing layer.
	/// </summary>
	private int oderStart;


	// Use this for initialization
	void Start () {
		khoidong ();
	
	}
	public void khoidong(){

		oderStart=this.GetComponent<SpriteRenderer>().sortingOrder;
		if (hd!=null) {
			hd.SetActive(true);

		}
		this.GetComponent<Collider2D>().enabled=true;
		this.GetComponent<Animator>().enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if (this.GetComponent<Collider2D>().enabled) {
			ControllerSound.sound.Amthanh(0);

			// Order 39 draws the held piece above neighbouring sprites while it is dragged.
			this.GetComponent<SpriteRenderer>().sortingOrder=39;
			if (hd!=null) {

				hd.SetActive(false);

			}

			if (hd2!=null) {

				hd2.SetActive(true);

			}


			// posStart is taken on every press, so the return point is where this drag began, not
			// where the piece first appeared.
			posStart = this.transform.position;

			keo = true;
			offset = transform.position-Camera.main.ScreenToWorldPoint(Input.mousePosition);
		}



	}

	void OnMouseDrag(){
		if (keo) {
			Vector2 mousePos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position=new Vector2(mousePos.x,mousePos.y)+offset;

		}


	}

	void OnMouseUp(){
		// keo gates the return: if a drop target clears it during the drag, the release skips the
		// tween and the piece stays where the target puts it.
		if (keo) {
			
			if (hd2!=null) {

				hd2.SetActive(false);

			}

			keo=false;
			// The collider stays off during the 0.3 s return so the piece can't be grabbed again
			// or touch targets; BatBox turns it back on.
			this.GetComponent<Collider2D>().enabled=false;
			ControllerSound.sound.Amthanh(1);
			iTween.RotateTo(transform.gameObject ,iTween.Hash("rotation",new Vector3(0,0,0),"time",0.3f,"easetype",iTween.EaseType.linear) );
			iTween.MoveTo(transform.gameObject,iTween.Hash("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear) );
			StartCoroutine(BatBox());

		}

	}
	IEnumerator BatBox(){

		yield return new WaitForSeconds(0.3f);
		this.GetComponent<SpriteRenderer>().sortingOrder=oderStart;
		if (hd!=null) {

			hd.SetActive(true);

		}
		this.GetComponent<Collider2D>().enabled=true;


	}
	/// <summary>
	/// Sends the piece back to posStart like a release does, but leaves the collider disabled;
	/// tranoder restores only the hint and the sort order.
	/// </summary>
	public void ve(){
		keo=false;
		this.GetComponent<Collider2D>().enabled=false;
		ControllerSound.sound.Amthanh(1);
		iTween.RotateTo(transform.gameObject ,iTween.Hash("rotation",new Vector3(0,0,0),"time",0.3f,"easetype",iTween.EaseType.linear) );
		iTween.MoveTo(transform.gameObject,iTween.Hash("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear) );
		transform.localEulerAngles=new Vector2(0,0);
		StartCoroutine(tranoder());
	}
	IEnumerator tranoder(){
		yield return new WaitForSeconds(0.3f);
		if (hd!=null) {

			hd.SetActive(true);

		}
		this.GetComponent<SpriteRenderer>().sortingOrder=oderStart;
	}

}
