/*
 * Lets the player drag this object with the mouse and then snaps it back to where the drag began.
 * A press arms the drag and enables LoBanh's collider as a drop target, and dragging makes the
 * object follow the cursor. Release disables that target and this collider, and tweens position
 * and rotation home over 0.3 s. BatBox re-enables input once that tween ends. The hints hd and hd2
 * swap visibility between idle and dragging.
 */
using System.Collections;
using UnityEngine;


public class KeoDiaVaoLo : MonoBehaviour {

	public GameObject hd;
	public GameObject hd2;
	public GameObject LoBanh;

	private Vector3 posStart;
	/// <summary>
	/// Cursor-to-object gap captured at press, so the object keeps its grip point instead of
	/// jumping its centre onto the cursor.
	/// </summary>
	private Vector2 offset;
	/// <summary>
	/// Drag and release do nothing unless this is true; LoNuongCa clears it on a successful drop,
	/// which skips the return tween below.
	/// </summary>
	public bool keo;
	// Use this for initialization
	void Start () {
		khoidong ();
	}

	public void khoidong(){

		if (hd != null) {

			hd.SetActive(true);

		}

		this.GetComponent<Collider2D>().enabled =true;
	}
	
	// Update is called once per frame
	void Update () {

	}


	private void OnMouseDown() {

		if(this.GetComponent<Collider2D>().enabled == true){

			ControllerSound.sound.Amthanh(0);

			LoBanh.GetComponent<Collider2D>().enabled = true;
			if (hd2 != null) {
				
				hd2.SetActive(true);
				
			}
			if (hd != null) {
				
				hd.SetActive(false);
				
			}
			posStart = this.transform.position;

			keo = true;
			// Example: object at (2,1) pressed at world point (1.5,1.2) gives offset (0.5,-0.2),
			// so the object stays 0.5 right of and 0.2 below the cursor.
			offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);

		}

	}

	void OnMouseDrag() {

		if(keo == true){
			
			
			Vector2 curPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector2(curPosition.x, curPosition.y) + offset;
			
		}



	}
	void OnMouseUp() {

		if(keo == true){

			LoBanh.GetComponent<Collider2D>().enabled = false;
			if (hd2 != null) {
				
				hd2.SetActive(false);
				
			}
			keo = false;

			// Collider stays off until BatBox runs, so the object can't be grabbed during its
			// return.
			this.GetComponent<Collider2D>().enabled = false;

			ControllerSound.sound.Amthanh(1);


			iTween.RotateTo(this.transform.gameObject, iTween.Hash ("rotation",  new Vector3(0f,0f,0f) ,"time",  0.3f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(this.transform.gameObject, iTween.Hash("position", posStart,"time", 0.3f,"easetype",iTween.EaseType.linear));

			StartCoroutine(BatBox());
		}


	}

	/// <summary>
	/// Waits out the 0.3 s return tween before showing the hint and reopening the collider.
	/// </summary>
	IEnumerator BatBox (){

		yield return new WaitForSeconds (0.3f);
		
		if (hd != null) {
			
			hd.SetActive(true);
			
		}
		this.GetComponent<Collider2D>().enabled =true;
		
		
	}
}
