/*
 * Bounces a draggable item in from its spawn point, lets the player drag it onto an object named
 * MayLam, then tips it over the target while two particle effects play, and ends by enabling
 * CsCacNutMenu on bttiep and destroying itself. batdau turns the collider and Animator on only
 * when the 1.5 s entry tween has ended, so the item cannot be grabbed mid-flight. A release away
 * from MayLam tweens the item back to where that drag began. The collider stays off for that 0.3 s
 * trip.
 */
using UnityEngine;
using System.Collections;

public class DoLoMuoi : MonoBehaviour {
	public GameObject effettrenthia;
	public GameObject effecttrongmay;
	public GameObject bttiep;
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
		GetComponent<Collider2D>().enabled=true;
		GetComponent<Animator>().enabled=true;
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
			ControllerSound.sound.Amthanh(3);
			keo=false;
			// Off during the return, so the item can neither be grabbed nor raise triggers on its
			// way back.
			GetComponent<Collider2D>().enabled=false;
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
			// Clearing keo here makes the following OnMouseUp do nothing, so no return tween
			// fights the pour.
			keo=false;
			GetComponent<Collider2D>().enabled=false;
			// A 180 degree turn about y mirrors the item while it moves to posdo over the same 1
			// s.
			iTween.RotateTo(transform.gameObject,iTween.Hash("rotation",new Vector3(0,180,0),"time",1f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(transform.gameObject,iTween.Hash("position",posdo.position,"time",1f,"easetype",iTween.EaseType.linear));
			StartCoroutine(doSOda());
		}
	}
	/// <summary>
	/// Timeline after the drop: at 1 s (tween end) the outer effect starts, at 1.3 s the inner one.
	/// Looping is then switched off on each so they wind down. At 3.3 s the inner effect is
	/// destroyed and a Star2 spawned, and next runs at 4.3 s.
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
		Invoke("next",1);	
	}
	void next(){
		bttiep.GetComponent<CsCacNutMenu>().enabled=true;
		Destroy(gameObject);
	}
}
