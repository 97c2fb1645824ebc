/*
 * On scene start it slides ThanhMenu into place, then after 0.5 s shows hd and enables this
 * button. One press plays a sound, hides hd, activates objChai and disables the button for good.
 */
using UnityEngine;
using System.Collections;

public class BtBanChai : MonoBehaviour {
	private Vector2 offset;
	public GameObject ThanhMenu;
	public GameObject hd;
	public GameObject objChai;
	public Transform posTarGetMenu;
	// Use this for initialization
	void Start () {
		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo (ThanhMenu.gameObject, iTween.Hash ("position", posTarGetMenu.position, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));

		StartCoroutine (batbox ());
	}
	IEnumerator batbox(){
		// Matches the 0.5 s menu tween, so the button cannot be pressed while the menu is still
		// moving.
		yield return new WaitForSeconds (0.5f);
		hd.SetActive (true);
		GetComponent<Animator> ().enabled = true;
		GetComponent<Collider2D> ().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled) {
			ControllerSound.sound.Amthanh(0);
			hd.SetActive (false);
			objChai.SetActive (true);
			GetComponent<Animator> ().enabled = false;
			GetComponent<Collider2D> ().enabled = false;
		}

	}
}
