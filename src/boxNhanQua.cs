/*
 * Accepts the one dragged gift whose KeoVatGoiQua.index matches id, which is set from outside.
 * cholay activates the hdlay entry at id, hides the sprite of every other entry and enables
 * KeoVatGoiQua on each of cacqua. On a match, both colliders are switched off and the drag is
 * ended. nhapqua then flies the gift up to vitribaylen, spins and shrinks it into this box, and
 * calls BtXHopQuaLv4.tathopqua.xenngag.
 */
using UnityEngine;
using System.Collections;

public class boxNhanQua : MonoBehaviour {
	public static boxNhanQua nhanqua;
	public int id;
	public Transform vitribaylen;
	public GameObject[] cacqua;
	public GameObject hddevat;
	GameObject effect;
	public GameObject[] hdlay;
	// Use this for initialization
	void Start () {
		effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
		StartCoroutine (cholay ());

	}
	IEnumerator cholay(){
		// id is read only after 1.5 s; RandomGIacMo writes it one second into its own batvat.
		yield return new WaitForSeconds (1.5f);
		for (int i = 0; i < hdlay.Length; i++) {
			if (id == i) {
				hdlay [id].SetActive(true);
			}
			else {
				hdlay [i].GetComponent<SpriteRenderer> ().enabled = false;
			} 
		}
		for (int i = 0; i < cacqua.Length; i++) {
			cacqua [i].GetComponent<KeoVatGoiQua> ().enabled = true;
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
			// Every collider that enters is expected to carry KeoVatGoiQua, since index is read
			// from it directly.
			if (id == other.GetComponent<KeoVatGoiQua>().index) {
			Destroy (hdlay[id].gameObject);
			Destroy (hddevat.gameObject);
				// Turning off both colliders lets the match happen once and stops the gift from
				// being picked up again.
				this.GetComponent<Collider2D> ().enabled = false;
				other.GetComponent<Collider2D> ().enabled = false;
				// With keo false, KeoVatGoiQua's OnMouseUp skips its return, so releasing the
				// pointer does not pull the gift back to its start.
				other.GetComponent<KeoVatGoiQua>().keo = false;
				iTween.MoveTo(other.gameObject, iTween.Hash(
					"position",vitribaylen.position,
					"time",0.3f,
					"easetype",iTween.EaseType.linear));
				StartCoroutine (nhapqua(other.gameObject));
			}
		
	}
	IEnumerator nhapqua(GameObject quadc){
		// Waits for the 0.3 s rise to vitribaylen before the 0.5 s spin and shrink into the box.
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo(quadc.gameObject, iTween.Hash(
			"position",gameObject.transform.position,
			"time",0.5f,
			"easetype",iTween.EaseType.linear));
		iTween.RotateTo(quadc.gameObject, iTween.Hash(
			"rotation",new Vector3(0,0,720),
			"time",0.5f,
			"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(quadc.gameObject, iTween.Hash(
			"scale",new Vector3(0f,0f,0),
			"time",0.5f,
			"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);

		Instantiate(effect,transform.position,Quaternion.identity);
		yield return new WaitForSeconds (0.5f);
		BtXHopQuaLv4.tathopqua.xenngag ();
	}
}
