/*
 * On the first click while its collider is on, turns off the collider, Animator and hd, and slides
 * menu2 to the position of menu1 over 0.5 seconds. chaymenu then shows popUpLamDayCuog once that
 * move ends.
 */
using UnityEngine;
using System.Collections;

public class BtDayCuong : MonoBehaviour {
	public GameObject hd;
	public GameObject popUpLamDayCuog;
	public GameObject menu2;
	public GameObject menu1;
	// Use this for initialization
	void Start () {
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
		hd.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if(GetComponent<Collider2D>().enabled==true){
				ControllerSound.sound.Amthanh(1);
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<Animator> ().enabled = false;
			hd.SetActive (false);
			iTween.MoveTo (menu2.gameObject, iTween.Hash ("position", menu1.transform.position, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));

				StartCoroutine (chaymenu ());	
		}
	}
	IEnumerator chaymenu(){
		// This is the same 0.5 seconds as the menu2 move, so the popup appears after menu2
		// arrives.
		yield return new WaitForSeconds (0.5f);
		popUpLamDayCuog.SetActive (true);
	}
}
