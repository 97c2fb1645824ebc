/*
 * Lets this object be dragged onto an object named MayLam to pour into it. Start bounces BatSoda
 * in over 1.5 seconds, and batdau enables the collider and Animator only after that. A drop
 * elsewhere sends the object back. Touching MayLam moves it to posdo and runs the effect sequence
 * in doSOda, after which next enables CsCacNutMenu on bttiep and destroys BatSoda.
 */
using UnityEngine;
using System.Collections;

public class dosoda : MonoBehaviour {
	public GameObject BatSoda;
	public GameObject sodatrongbat;
	public GameObject effettrenthia, effecttrongmay;
	public GameObject bttiep;
	public Transform posbatSoda;
	public Transform posdo;
	private Vector3 posStart;
	private Vector2 offset;
	private bool keo;
	private GameObject effect;
	// Use this for initialization
	void Start () {
		effect = Resources.Load ("Star2", typeof (GameObject))as GameObject;
		iTween.MoveTo (BatSoda.gameObject, iTween.Hash ("position", posbatSoda.position, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce));
		StartCoroutine (batdau ());
	
	}
	IEnumerator batdau()
	{
		yield return new WaitForSeconds (1.5f);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;

	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		// The collider doubles as a lock: it is off during the intro, the return and the pour.
		if (GetComponent<Collider2D> ().enabled == true) {
			ControllerSound.sound.Amthanh (1);
			keo = true;
			posStart = transform.position;
			offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition); 
			iTween.ScaleTo (sodatrongbat.gameObject, iTween.Hash ("scale", new Vector3 (0.9f, 0.7f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		}
	}
	void OnMouseDrag(){
		if (keo) {
			Vector2 posi = Camera.main.ScreenToWorldPoint (Input.mousePosition) ;
			transform.position = new Vector2 (posi.x, posi.y) + offset ;
		}
	}
	void OnMouseUp(){
		if (keo) {
			keo = false;
			// traboxnay turns the collider back on 0.8 seconds later, after the 0.3 second return
			// and the 0.5 second rescale.
			GetComponent<Collider2D> ().enabled = false;
			ControllerSound.sound.Amthanh (3);
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posStart, "time", 0.3f, "easetype", iTween.EaseType.linear));
			StartCoroutine (traboxnay ());
		}
	}
	IEnumerator traboxnay()
	{
		yield return new WaitForSeconds (0.3f);
		iTween.ScaleTo (sodatrongbat.gameObject, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GetComponent<Collider2D> ().enabled = true;
	}
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.name == "MayLam") {
			// Clearing keo stops OnMouseDrag and makes OnMouseUp skip the return to posStart.
			keo = false;
			GetComponent<Collider2D> ().enabled = false;
			iTween.MoveTo (transform.gameObject, iTween.Hash ("position", posdo.position, "time", 1f, "easetype", iTween.EaseType.linear));
			StartCoroutine (doSOda ());
		}

	}
	IEnumerator doSOda()
	{
		// Timeline from contact: effettrenthia turns on at 1 s and effecttrongmay at 1.3 s.
		// Looping stops for effecttrongmay at 2.3 s and for effettrenthia at 2.8 s. effecttrongmay
		// is destroyed at 3.3 s and next runs at 4.3 s.
		yield return new WaitForSeconds (1f);
		effettrenthia.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		effecttrongmay.SetActive (true);
		yield return new WaitForSeconds (1f);
		// With loop off the system stops emitting after its current cycle, so particles already
		// out finish instead of vanishing.
		effecttrongmay.GetComponent<ParticleSystem> ().loop = false;
		yield return new WaitForSeconds (0.5f);
		effettrenthia.GetComponent<ParticleSystem> ().loop = false;
		yield return new WaitForSeconds (0.5f);
		Destroy (effecttrongmay.gameObject);
		Instantiate (effect, effettrenthia.transform.position, Quaternion.identity);
		Invoke ("next", 1f);
	}
	void next()
	{
		bttiep.GetComponent<CsCacNutMenu> ().enabled = true;
		Destroy (BatSoda.gameObject);
	}
}
