/*
 * The upper tooth step, which follows the lower one. Awake loads the effect even while this
 * component is disabled. Start runs on the first enable: it shows hd, hides it after one second
 * and arms the Animator and the collider 0.2 s later. A tap drops the tooth 3 units with
 * easeInCirc. buoctiep plays a sound at 0.1 s and spawns the effect at the tooth's current
 * position at 0.6 s. It shows diaTrongRang at 1.6 s and destroys this object at 2.6 s.
 */
using UnityEngine;
using System.Collections;

public class NhoRangSauHamTren : MonoBehaviour {
	public GameObject hd;
	public GameObject diaTrongRang;
	GameObject effect;
	void Start () {
		hd.SetActive (true);
		StartCoroutine (tathd ());
	}
	void Awake(){
		effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	}
	IEnumerator tathd(){
		yield return new WaitForSeconds (1f);
		hd.SetActive (false);
		yield return new WaitForSeconds (0.2f);
		GetComponent<Animator> ().enabled = true;
		GetComponent<Collider2D> ().enabled = true;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled == true) {
			ControllerSound.sound.Amthanh (4);
			hd.SetActive (false);
			GetComponent<SpriteRenderer> ().sortingOrder = 21;
			// Unlike the lower tooth, the Animator stays on during the fall.
			GetComponent<Animator> ().enabled = true;
			GetComponent<Collider2D> ().enabled = false;
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", new Vector3 (transform.position.x, transform.position.y - 3f, 0f), "time", 1f, "easetype", iTween.EaseType.easeInCirc));
			StartCoroutine (buoctiep ());
		}
	}
	IEnumerator buoctiep(){
		yield return new WaitForSeconds (0.1f);
		ControllerSound.sound.Amthanh (3);
		yield return new WaitForSeconds (0.5f);
		// transform.position is read mid-fall here, so the effect appears partway down rather than
		// at the starting spot.
		Instantiate (effect, transform.position, Quaternion.identity);
		yield return new WaitForSeconds (1f);
		diaTrongRang.SetActive (true);
		yield return new WaitForSeconds (1f);
		Destroy (gameObject);
	}
}
