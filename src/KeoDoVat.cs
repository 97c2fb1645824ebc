/*
 * Drags a part toward vitriTarGet. On release it either flies back to posStart or, when the public
 * flag tha is true, snaps into the target and becomes its child. After the effect it adds one to
 * CsLoKeo's count through Bat. tha is read only at release, so whatever sets it must keep it
 * current while the part is held. hd1 is a hint shown until the first grab; hd2 shows while the
 * part is held and must be assigned.
 */
using UnityEngine;
using System.Collections;

public class KeoDoVat : MonoBehaviour {
	public GameObject hd1;
	public GameObject hd2;
	public GameObject vitriTarGet;
	
	private Vector2 offset;
	public Transform posStart;
	bool keo=false;
	public bool tha=false;
	private GameObject effect;
	
	void Start () {
		
		GetComponent<Collider2D>().enabled=true;
		if(hd1!=null){
			hd1.SetActive(true);
		}		
	}
	void Awake(){
		// Awake runs before any Start, so effect is ready whichever object starts first.
		effect=Resources.Load("effectxong",typeof(GameObject)) as GameObject;
	}
	
	void Update () {
		
	}
	void OnMouseDown(){
		if(GetComponent<Collider2D>().enabled==true){
			ControllerSound.sound.Amthanh(1);
			keo=true;
			offset=transform.position-Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(hd1!=null){
				Destroy(hd1.gameObject);
			}
			hd2.SetActive(true);
		}
	}
	void OnMouseDrag(){
		if(keo==true){		
			Vector2 vitrichuan=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position=vitrichuan + offset;		
		}
	}
	void OnMouseUp(){
		// If keo is false, neither branch acts, so a release without a grab does nothing.
		if(keo==true && tha==false){
			keo=false;
			hd2.SetActive(false);
			GetComponent<Collider2D>().enabled=false;
			ControllerSound.sound.Amthanh(3);
			// The collider stays off for the 0.3 s flight and bayve turns it back on.
			iTween.MoveTo(transform.gameObject,iTween.Hash("position",posStart.position,"time",0.3f,"easetype",iTween.EaseType.linear));
			StartCoroutine(bayve());
		}else{
			if (tha==true && keo==true){
				vitriTarGet.GetComponent<Collider2D>().enabled=false;
				Destroy(hd2.gameObject);
				gameObject.transform.SetParent(vitriTarGet.transform);
				GetComponent<Collider2D>().enabled=false;
				GetComponent<Animator>().enabled=false;
				keo=false;
				iTween.MoveTo(transform.gameObject,iTween.Hash("position",vitriTarGet.transform.position,"time",0.5f,"easetype",iTween.EaseType.linear));
				// After parenting, the zeroed local rotation lines the part up with the target,
				// and local scale is forced to (1,1,0).
				transform.localEulerAngles=new Vector3(0,0,0);
				transform.localScale=new Vector3(1,1,0);
				StartCoroutine(noEffect());
			}
		}
		
	}
	IEnumerator noEffect(){
		// The first wait matches the 0.5 s snap tween; Bat follows 0.5 s after the effect.
		yield return new WaitForSeconds(0.5f);
		ControllerSound.sound.battienCuoi();
		Instantiate(effect,vitriTarGet.transform.position,Quaternion.identity);
		yield return new WaitForSeconds(0.5f);
		CsLoKeo.lokeo.Bat();
	}
	IEnumerator bayve(){
		yield return new WaitForSeconds(0.3f);
		GetComponent<Collider2D>().enabled=true;
	}
}
