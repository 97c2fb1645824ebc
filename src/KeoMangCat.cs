/*
 * Same press, drag, release and return-home pattern as a draggable piece. It also lifts the sprite
 * to sorting order 29 while it is held, and puts back the order recorded at Start after the 0.3 s
 * return. khoidong shows the hint and enables both the collider and the Animator.
 */
using System.Collections;
using UnityEngine;


public class KeoMangCat : MonoBehaviour {
	public GameObject hd;
	public GameObject hd2;

	private Vector3 posStart;
	private Vector2 offset;

	public bool keo;
	/// <summary>
	/// Read once in Start; BatBox writes it back after every drag, so any order set elsewhere
	/// during a drag is overwritten.
	/// </summary>
	private int oderStart;
	// Use this for initialization
	void Start () {
		oderStart = this.gameObject.GetComponent<SpriteRenderer>().sortingOrder;
		khoidong ();
	}

	public void khoidong(){
		
		if (hd != null) {
			
			hd.SetActive(true);
			
		}

		this.GetComponent<Collider2D>().enabled =true;
		this.GetComponent<Animator>().enabled =true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	private void OnMouseDown() {
		
		if(this.GetComponent<Collider2D>().enabled == true){

			// Fixed layer 29 while held; the sprite only draws above renderers whose order is
			// lower than 29.
			this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 29;

			if (hd2 != null) {
				
				hd2.SetActive(true);
				
			}
			if (hd != null) {
				
				hd.SetActive(false);
				
			}

			
			posStart = this.transform.position;
			
			keo = true;
			// Offset keeps the grab point under the cursor during OnMouseDrag, rather than
			// centring the object on it.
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
			if (hd2 != null) {
				
				hd2.SetActive(false);
				
			}
			
			keo = false;
			
			// Disabling the collider here blocks a new press until BatBox finishes the return.
			this.GetComponent<Collider2D>().enabled = false;
			
			iTween.RotateTo(this.transform.gameObject, iTween.Hash ("rotation",  new Vector3(0f,0f,0f) ,"time",  0.3f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(this.transform.gameObject, iTween.Hash("position", posStart,"time", 0.3f,"easetype",iTween.EaseType.linear));
			
			StartCoroutine(BatBox());
		}
		
		
	}
	
	/// <summary>
	/// Runs after the 0.3 s tweens, restoring sorting order, hint and collider in one step.
	/// </summary>
	IEnumerator BatBox (){

		yield return new WaitForSeconds (0.3f);

		this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = oderStart;
		
		if (hd != null) {
			
			hd.SetActive(true);
			
		}
		this.GetComponent<Collider2D>().enabled =true;
		
		
	}
}
