/*
 * Makes an object draggable. Pressing it shows hint hd, stops its animator, records the start
 * position and shrinks it to half size. While dragging, it follows the pointer at the grab offset.
 * Releasing hides the hint, plays a sound and tweens it back to the start at full size, and input
 * is re-enabled after 0.3 s.
 */
using UnityEngine;
using System.Collections;

public class keohoanho : MonoBehaviour {
	public GameObject hd;
	private Vector3 posStart;
	private Vector2 offset;
	/// <summary>
	/// True only during a drag that began while the collider was enabled; the drag and release
	/// handlers check it.
	/// </summary>
	public bool keo;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if(GetComponent<Collider2D>().enabled){
			ControllerSound.sound.Amthanh(0);
			if(hd !=null)
			{
				hd.SetActive (true);
			}
			GetComponent<Animator>().enabled=false;
			posStart = transform.position;
			keo = true;
			// The offset keeps the object from jumping to the cursor. For example, with the object
			// at (2,1) and the pointer at (1.5,1) the offset is (0.5,0), so moving the pointer to
			// (3,0) places the object at (3.5,0).
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
			iTween.ScaleTo(transform.gameObject, iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 0),"time", 0.2f, "easetype", iTween.EaseType.linear));
		}
	}
	void OnMouseDrag(){
		if (keo) {
			Vector2 c =(Camera.main.ScreenToWorldPoint (Input.mousePosition));
			transform.position = new Vector2 (c.x, c.y) + offset;
		}
	}
	void OnMouseUp(){
		if (keo) {
			if(hd !=null)
			{
				hd.SetActive (false);
			}
			keo = false;
			// The collider stays off until BatBox runs, covering the 0.3 s return tween so the
			// object cannot be grabbed in flight.
			GetComponent<Collider2D>().enabled=false;
			ControllerSound.sound.Amthanh(3);
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(transform.gameObject, iTween.Hash ("scale", new Vector3 (1, 1, 0),
			                                               "time", 0.2f, "easetype", iTween.EaseType.linear));
			StartCoroutine(BatBox ());

		}
	}
	IEnumerator BatBox()
	{
		yield return new WaitForSeconds(0.3f);
		GetComponent<Collider2D>().enabled=true;
		GetComponent<Animator>().enabled=true;
	}
}
