/*
 * One second after batdau it shows hd and enables this button. A press plays a sound, disables the
 * button and its animation, hides hd and activates luocchai.
 */
using UnityEngine;
using System.Collections;

public class BtLuoc : MonoBehaviour {

	public GameObject hd;
	public GameObject luocchai;
	// Use this for initialization
	void Start () {
	
	}
	public void batdau(){
		StartCoroutine (chaynao());
	}
	IEnumerator chaynao(){
		yield return new WaitForSeconds (1);
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled) {
			ControllerSound.sound.Amthanh(0);
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<Animator> ().enabled = false;
			hd.SetActive(false);
			luocchai.SetActive (true);
		}
	}
}
