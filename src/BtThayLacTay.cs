/*
 * After batdau, blanks and restores the sprites of Bt[0] to Bt[2] in turn at 0.2 s steps, hides
 * Bt[3], shows this object, and a second later enables it with hd. A press enables the camera
 * Animator and locks the button. Two seconds later it activates thanhchon and slides it to
 * posrathanhchon.
 */
using UnityEngine;
using System.Collections;

public class BtThayLacTay : MonoBehaviour {
	public static BtThayLacTay laclac;
	public GameObject[] Bt;
	public Sprite[] sp;
	public GameObject hd;
	public GameObject thanhchon;
	public GameObject camera;
	public Transform posrathanhchon;
	// Use this for initialization
	void Start () {
		laclac = this;
	}
	public void batdau(){
		// Bt needs at least four entries and sp at least three. Each sprite is cleared for 0.2 s
		// before sp at the same index replaces it, so the three blink one after another.
		Bt [0].GetComponent<SpriteRenderer> ().sprite = null;
		StartCoroutine (doianh ());
	}
	IEnumerator doianh(){
		yield return new WaitForSeconds (0.2f);
		Bt [0].GetComponent<SpriteRenderer> ().sprite = sp[0];
		Bt [1].GetComponent<SpriteRenderer> ().sprite = null;
		yield return new WaitForSeconds (0.2f);
		Bt [1].GetComponent<SpriteRenderer> ().sprite = sp[1];
		Bt [2].GetComponent<SpriteRenderer> ().sprite = null;
		yield return new WaitForSeconds (0.2f);
		Bt [2].GetComponent<SpriteRenderer> ().sprite = sp[2];
		Bt [3].SetActive (false);
		GetComponent<SpriteRenderer> ().enabled = true;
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
			ControllerSound.sound.Amthanh(2);
			camera.GetComponent<Animator>().enabled = true;
			hd.SetActive (false);
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<Animator> ().enabled = false;
			StartCoroutine(rathanh());
		}
	}
	IEnumerator rathanh(){
		// The two-second wait runs while the camera Animator that was just enabled plays.
		yield return new WaitForSeconds (2);
		ControllerSound.sound.Amthanh (1);
		thanhchon.SetActive (true);
		iTween.MoveTo (thanhchon.gameObject, iTween.Hash("position",posrathanhchon.position,"time",0.5f,"easetype",iTween.EaseType.linear));
	}
}
