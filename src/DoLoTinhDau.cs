/*
 * Brings a draggable item in with a 1.5 s bounce and lets the player drag it onto an object named
 * MayLam, where it tilts over posdo while two particle effects play. It then starts CanGat.congtac
 * through khoidong and destroys itself. batdau starts the Animator when the entry ends and the
 * collider 1.5 s later, so the item cannot be grabbed for the first 3 s. A release elsewhere
 * tweens it back to where that drag began, with the collider off for the 0.3 s trip.
 */
using UnityEngine;
using System.Collections;

public class DoLoTinhDau : MonoBehaviour {
	public GameObject effettrenthia;
	public GameObject effecttrongmay;
	public Transform posbatSoda;
	public Transform posdo;
	Vector3 posStart;
	private Vector2 offset;
	private bool keo=false;
	private GameObject effect;
	// Use this for initialization
	void Start () {
		effect= Resources.Load("Star2",typeof(GameObject)) as GameObject;
		iTween.MoveTo(gameObject,iTween.Hash("position",posbatSoda.position,"time",1.5f,"easetype",iTween.EaseType.easeOutBounce));
		StartCoroutine(batdau());
	}
	IEnumerator batdau(){
		yield return new WaitForSeconds(1.5f);
		GetComponent<Animator>().enabled=true;
		yield return new WaitForSeconds(1.5f);
		GetComponent<Collider2D>().enabled=true;
	}
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		if(GetComponent<Collider2D>().enabled==true){
			ControllerSound.sound.Amthanh(1);
			keo=true;
			posStart=transform.position;
			// Offset keeps the grabbed point under the cursor; the drag writes a Vector2, which
			// sets z to 0.
			offset=transform.position-Camera.main.ScreenToWorldPoint(Input.mousePosition);
		}
	}
	void OnMouseDrag(){
		if(keo==true){
			Vector2 vitrichuan=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position=vitrichuan + offset;
		}
	}
	void OnMouseUp(){
		if(keo==true){
			keo=false;
			// Off during the return, so the item can neither be grabbed nor raise triggers on its
			// way back.
			GetComponent<Collider2D>().enabled=false;
			ControllerSound.sound.Amthanh(3);
			iTween.MoveTo(transform.gameObject,iTween.Hash("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine(traboxnay());
		}
	}
	IEnumerator traboxnay(){
		yield return new WaitForSeconds(0.3f);
		GetComponent<Collider2D>().enabled=true;
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.name=="MayLam"){
			// Clearing keo makes the following OnMouseUp do nothing, so no return tween fights the
			// pour.
			keo=false;
			GetComponent<Collider2D>().enabled=false;
			// Tilts 98 degrees about z while moving to posdo, both over 1 s.
			iTween.RotateTo(transform.gameObject,iTween.Hash("rotation",new Vector3(0,0,98),"time",1f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(transform.gameObject,iTween.Hash("position",posdo.position,"time",1f,"easetype",iTween.EaseType.linear));
			StartCoroutine(doSOda());
		}
	}
	/// <summary>
	/// Timeline after the drop: outer effect at 1 s, inner at 1.3 s, then looping is switched off
	/// on each so they wind down. At 3.3 s the inner effect is destroyed and a Star2 spawned, and
	/// nextt runs at 4.3 s.
	/// </summary>
	IEnumerator doSOda(){
		yield return new WaitForSeconds(1f);
		effettrenthia.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		effecttrongmay.SetActive(true);
		yield return new WaitForSeconds(1f);
		effecttrongmay.GetComponent<ParticleSystem>().loop=false;
		yield return new WaitForSeconds(0.5f);
		effettrenthia.GetComponent<ParticleSystem>().loop=false;
		yield return new WaitForSeconds(0.5f);
		Destroy(effecttrongmay.gameObject);
		Instantiate(effect,effettrenthia.transform.position,Quaternion.identity);
		Invoke("nextt",1);	
	}
	void nextt(){
		// CanGat.congtac is a static reference, so that object must exist when this runs.
		CanGat.congtac.khoidong();
		Destroy(gameObject);
	}
}
