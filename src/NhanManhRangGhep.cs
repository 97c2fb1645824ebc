/*
 * Acts as a snap target for the piece manhnhan. Only a trigger entry by that exact object counts.
 * It stops the piece's KeoManhGhepRang drag and the animations on both objects, then tweens the
 * piece onto this position. Half a second later tiep calls BtXLv6.tatgheprang.xenngag(), spawns
 * the "effectxong" prefab, sets this sprite to opaque white and destroys the piece.
 */
using UnityEngine;
using System.Collections;

public class NhanManhRangGhep : MonoBehaviour {
	public GameObject manhnhan;
	public GameObject hd;
	GameObject effect;
	void Start () {
		effect = Resources.Load("effectxong", typeof(GameObject)) as GameObject;
	}

	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator tiep(){
		yield return new WaitForSeconds (0.5f);
		BtXLv6.tatgheprang.xenngag ();
		Instantiate (effect, transform.position, Quaternion.identity);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		Destroy (manhnhan.gameObject);
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject == manhnhan) {
			ControllerSound.sound.Amthanh (3);
			manhnhan.GetComponent<KeoManhGhepRang> ().keo = false;
			manhnhan.GetComponent<Collider2D> ().enabled = false;
			manhnhan.GetComponent<Animator> ().enabled = false;
			// Disabling this collider as well keeps a second trigger entry from restarting the
			// sequence.
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<Animator> ().enabled = false;
			// The 0.5 s tween matches the 0.5 s wait in tiep, so the piece is destroyed as it
			// arrives.
			iTween.MoveTo (manhnhan.gameObject, iTween.Hash ("position", gameObject.transform.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
			StartCoroutine (tiep ());
		}
	}
}
