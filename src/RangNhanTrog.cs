/*
 * A slot that accepts only the rang object. On trigger entry it destroys the hint and disables
 * both colliders. It stops rang's Animator and drag and tweens rang onto this position. Half a
 * second later, next spawns "Star2", destroys the tooth, shows this object's own sprite and calls
 * DiaTrongRang.dirang.xong().
 */
using UnityEngine;
using System.Collections;

public class RangNhanTrog : MonoBehaviour {
	public GameObject hd;
	public GameObject rang;
	GameObject effect;
	void Start () {
		effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
	}

	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator next(GameObject rangg){
		yield return new WaitForSeconds (0.5f);
		Instantiate (effect, transform.position, Quaternion.identity);
		Destroy (rangg.gameObject);
		GetComponent<SpriteRenderer> ().enabled = true;
		DiaTrongRang.dirang.xong ();
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject==rang) {
			Destroy (hd.gameObject);
			GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<Animator> ().enabled = false;
			// With keo cleared, KeoRangTrongMoi's OnMouseUp skips its return tween and its drag
			// stops following the pointer, so the snap tween isn't overridden.
			other.GetComponent<KeoRangTrongMoi> ().keo = false;
			iTween.MoveTo (other.gameObject, iTween.Hash ("position", gameObject.transform.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
			StartCoroutine (next (other.gameObject));
		}
	}
}
