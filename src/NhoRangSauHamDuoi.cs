/*
 * A tappable lower tooth that chains into the upper one. Start records posStart and shows the hint
 * hd. tathd arms the collider and the Animator after one second and hides the hint after two. A
 * tap drops the tooth 3 units with easeInBack over one second. buoctiep spawns the effect at
 * posStart at 0.5 s and enables NhoRangSauHamTren on rangtren at 1.5 s. It destroys this object at
 * 2.5 s.
 */
using UnityEngine;
using System.Collections;

public class NhoRangSauHamDuoi : MonoBehaviour {
	public GameObject hd;
	public GameObject rangtren;
	GameObject effect;
	Vector3 posStart;
	void Start () {
		posStart = transform.position;
		effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
		hd.SetActive (true);
		StartCoroutine (tathd ());
	}
	IEnumerator tathd(){
		yield return new WaitForSeconds (1f);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (1f);
		hd.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled == true) {
			hd.SetActive (false);
			// A sorting order of 21 draws the falling tooth above the sprites around it.
			GetComponent<SpriteRenderer> ().sortingOrder = 21;
			GetComponent<Animator> ().enabled = false;
			GetComponent<Collider2D> ().enabled = false;
			// The target keeps x, subtracts 3 from y and forces z to 0, and easeInBack pulls the
			// tooth up slightly before it drops.
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", new Vector3 (transform.position.x, transform.position.y - 3f, 0f), "time", 1f, "easetype", iTween.EaseType.easeInBack));
			StartCoroutine (buoctiep ());
		}
	}
	IEnumerator buoctiep(){
		yield return new WaitForSeconds (0.5f);
		// posStart is used because the tooth is already moving away, so the effect appears where
		// the tooth was.
		Instantiate (effect, posStart, Quaternion.identity);
		yield return new WaitForSeconds (1f);
		rangtren.GetComponent<NhoRangSauHamTren> ().enabled = true;
		yield return new WaitForSeconds (1f);
		Destroy (gameObject);
	}
}
