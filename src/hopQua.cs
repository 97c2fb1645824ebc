/*
 * Lets the player drag this object, sending it back over 0.3 s if it is dropped anywhere else. A
 * press shows effectSao and hd2 and records the start position and pointer offset. Touching the
 * object named "TienRang" ends the step instead. That contact shrinks giacmo, slides menu to
 * posStartMenu, turns off both colliders, and flies and shrinks this object onto the other one.
 * bayvao then spawns the effect at tien, shows popupGoiqua and destroys this object.
 */
using UnityEngine;
using System.Collections;

public class hopQua : MonoBehaviour {
	public GameObject hd,hd2,effectSao;
	public GameObject tien,menu,popupGoiqua,giacmo;
	public Transform posStartMenu;
	Vector2 offset;
	Vector3 PosStart;
	bool keo = false;
	GameObject effect;
	Transform cha;
	// Use this for initialization
	void Start () {
		// Start runs only when the component is first enabled, so if it begins disabled, dragging
		// becomes possible once RandomGIacMo enables it.
		hd.SetActive (true);
		this.GetComponent<Collider2D>().enabled = true;
		this.GetComponent<Animator> ().enabled = true;
	}
	/// <summary>
	/// Awake runs even while the component is disabled, so the effect is loaded before bayvao needs
	/// it.
	/// </summary>
	void  Awake(){
		effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if(this.GetComponent<Collider2D>().enabled ){
			ControllerSound.sound.Amthanh (0);
			effectSao.SetActive (true);
			hd.SetActive (false);
			hd2.SetActive (true);
			keo = true;
			PosStart = transform.position;
			// As in KeoVatGoiQua, the offset keeps the grab point under the pointer during
			// OnMouseDrag.
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);		
}
	}
	void OnMouseDrag(){
		if (keo == true) {


			Vector2 curPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			transform.position = new Vector2 (curPos.x, curPos.y) + offset;
		}
	}
	void OnMouseUp(){
		if (keo == true) {
			effectSao.SetActive (false);
			keo = false;
			hd2.SetActive (false);
			// The collider stays off during the 0.3 s return until batbox enables it again.
			this.GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh (3);
			iTween.MoveTo(transform.gameObject, iTween.Hash(
				"position",PosStart,
				"time",0.3f,
				"easetype",iTween.EaseType.linear));
			StartCoroutine (batbox ());
		}

	}
	IEnumerator batbox(){
		yield return new WaitForSeconds (0.3f);
		hd.SetActive (true);
		this.GetComponent<Collider2D>().enabled = true;
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.name == "TienRang") {
			iTween.ScaleTo (giacmo.gameObject, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), 
				"time", 0.1f, "easetype", iTween.EaseType.linear));
		
			gameObject.transform.SetParent(cha);
			ControllerSound.sound.Amthanh (1);
			iTween.MoveTo(menu.gameObject, iTween.Hash(
				"position",posStartMenu.position,
				"time",0.5f,
				"easetype",iTween.EaseType.linear));
			other.GetComponent<Collider2D> ().enabled = false;
			// Clearing keo makes the following release skip OnMouseUp's return to PosStart, so the
			// object keeps flying to TienRang.
			keo = false;
			this.GetComponent<Collider2D> ().enabled = false;
			hd2.SetActive (false);
			iTween.MoveTo(transform.gameObject, iTween.Hash(
				"position",other.transform.position,
				"time",0.3f,
				"easetype",iTween.EaseType.linear));
			iTween.ScaleTo (transform.gameObject, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), 
				"time", 0.3f, "easetype", iTween.EaseType.linear));
			StartCoroutine (bayvao ());


		}
	}
	IEnumerator bayvao(){
		// Waits out the 0.3 s flight and shrink before spawning the effect; popupGoiqua appears a
		// second later, just before this object is destroyed.
		yield return new WaitForSeconds (.3f);
		Instantiate(effect,tien.transform.position,Quaternion.identity);
		yield return new WaitForSeconds (1);
		popupGoiqua.SetActive (true);
		Destroy (gameObject);
	}
}
