/*
 * Makes an object draggable one second after Start, showing hd as a hint until the first press,
 * and slides it back on release. Touching an object named "box" locks both colliders and slides
 * this object to poshuongvao. batoasang then shows quangsang for two seconds, spawns the loaded
 * effect and finally activates load.
 */
using UnityEngine;
using System.Collections;

public class keongua : MonoBehaviour {
	public GameObject hd;
	public GameObject poshuongvao;
	public GameObject quangsang;
	public GameObject load;
	

	private Vector3 posStart;
	private Vector2 offset;
	
	private GameObject effect;
	
	public bool keo;
	Transform cha;
	// Use this for initialization
	void Start () {		
		 effect = Resources.Load ("effectxong", typeof(GameObject)) as GameObject;	
		StartCoroutine (batboxlen ());
	}
	
	IEnumerator batboxlen(){
		yield return new WaitForSeconds (1);
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
		if(GetComponent<Collider2D> ().enabled)
		{

			
			ControllerSound.sound.Amthanh(3);
			hd.SetActive (false);
			gameObject.transform.SetParent(cha);
			
			keo = true;
			posStart = transform.position;
			// With the object at (2, 1) and a click at (2.5, 1.2), offset is (-0.5, -0.2), so a
			// mouse at (4, 3) places it at (3.5, 2.8) with z set to 0.
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);		
		}
	}
	
	void OnMouseDrag()
	{		
		if (keo) {			
			Vector2 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			transform.position = new Vector2 (pos.x, pos.y) + offset;
		}
	}
	
	void OnMouseUp()
	{
		if (keo) {			
			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh(2);
			iTween.MoveTo (gameObject, iTween.Hash ("position", posStart, "time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine (batbox());
		}		
	}
	
	IEnumerator batbox(){
		yield return new WaitForSeconds (0.3f);
		GetComponent<Collider2D> ().enabled = true;
	}	


	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.name == "box") {
			// Clearing keo stops OnMouseDrag from moving the object and makes OnMouseUp skip its
			// return tween, which would otherwise compete with the move to poshuongvao.
			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh(0);
			iTween.MoveTo (gameObject, iTween.Hash ("position", poshuongvao.transform.position, "time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine(batoasang());
		}
	}

	IEnumerator batoasang(){
		// This waits for the 0.3 s move to finish, and load is activated 5.3 s after the trigger.
		yield return new WaitForSeconds (0.3f);
		quangsang.SetActive (true);
		yield return new WaitForSeconds (2);
		ControllerSound.sound.Amthanh (0);
		Instantiate (effect, transform.position, Quaternion.identity);
		quangsang.SetActive (false);
		yield return new WaitForSeconds (3);
		load.SetActive (true);
	}

}
