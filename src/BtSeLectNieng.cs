/*
 * Handles a press on one selection button. It first switches off the colliders of the cacnutconlai
 * buttons and bounces this one. After 0.2 s it passes index to ObjNiengRang.niengnieng.chon, then
 * turns those colliders back on.
 */
using UnityEngine;
using System.Collections;


public class BtSeLectNieng : MonoBehaviour {
	public int index;
	public GameObject[] cacnutconlai;
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown () {
		for (int a = 0; a < cacnutconlai.Length; a++) {
			cacnutconlai [a].GetComponent<Collider2D> ().enabled = false;
		}
		ControllerSound.sound.Amthanh (4);
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 0f), "time", 0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine (tat ());

	}

	IEnumerator tat(){

		yield return new WaitForSeconds (0.1f);

		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);


		// The other buttons stay locked until chon returns.
		ObjNiengRang.niengnieng.chon (index);

		for (int a = 0; a < cacnutconlai.Length; a++) {
			cacnutconlai [a].GetComponent<Collider2D> ().enabled = true;
		}
	}
}
