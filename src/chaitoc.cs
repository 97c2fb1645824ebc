/*
 * A draggable item. Start tweens it to targetPos; hd appears 0.5 s later, and at 1 s the collider
 * and animator are enabled. A press records posStart and the pointer offset, mirrors the item and
 * activates BoxChai. A drag follows the pointer, and a release tweens the item back and locks
 * input until trabox reopens it. hd is optional, and every use of it is null-checked.
 */
using UnityEngine;
using System.Collections;

public class chaitoc : MonoBehaviour {

public GameObject BoxChai;
public GameObject hd;
public Transform targetPos;
private Vector2 offset;
private Vector3 posStart;

	// Use this for initialization
	void Start () {
	ControllerSound.sound.Amthanh(1);
	iTween.MoveTo(transform.gameObject, iTween.Hash("position", targetPos.position, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
	StartCoroutine(batbox());
	}

	IEnumerator batbox(){
		yield return new WaitForSeconds(0.5f);
		if(hd!=null){
			hd.SetActive(true);
		}
		yield return new WaitForSeconds(0.5f);
		GetComponent<Collider2D>().enabled=true;
		GetComponent<Animator>().enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if(GetComponent<Collider2D>().enabled==true){
			ControllerSound.sound.Amthanh(4);
			if(hd!=null){
				hd.SetActive(false);
			}
			BoxChai.SetActive(true);
			posStart=transform.position;
	 // Keeps the grab point under the pointer. Assigning the Vector3 difference to a Vector2 drops
	 // z.
	 offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// The Vector2 becomes (0, 180, 0), which mirrors the item. The shown code never resets
			// this rotation after release.
			transform.eulerAngles= new Vector2(0f,180f);
		}
	}

	void OnMouseDrag() {
		// Dragging is gated on the collider, so pointer moves during the 0.3 s return are ignored.
		if(GetComponent<Collider2D>().enabled==true){
		Vector2 curScreenPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector2(curScreenPoint.x, curScreenPoint.y ) + offset;
		}
		
	}

	void OnMouseUp(){
		if(GetComponent<Collider2D>().enabled==true){
			ControllerSound.sound.Amthanh(3);
			// Disabling the collider first makes further drag and release events do nothing until
			// trabox re-enables it after 0.3 s.
			GetComponent<Collider2D>().enabled=false;
			iTween.MoveTo(transform.gameObject, iTween.Hash("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
			StartCoroutine( trabox());
		}
		
	}
	
	IEnumerator trabox(){
		yield return new WaitForSeconds(0.3f);
		if(hd!=null){
			hd.SetActive(true);
		}
		
		GetComponent<Collider2D>().enabled=true;
		
		BoxChai.SetActive(true);
	}

}
