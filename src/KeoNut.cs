/*
 * Drags a button piece toward vitriTarGet; boxNhanNutBam sets tha while the piece overlaps its
 * target. A release with tha false flies it back to posStart. With tha true it snaps into the
 * target, becomes its child, and after the effect adds one to CsLoKeo's count through Bat.
 * diemcam's collider is off while the piece is held. hd1 is a hint removed at the first grab; hd2
 * shows while held and must be assigned.
 */
using UnityEngine;
using System.Collections;

public class KeoNut : MonoBehaviour {
	public GameObject hd1;
	public GameObject hd2;
	public GameObject vitriTarGet;
	public GameObject diemcam;
	
	private Vector2 offset;
	public Transform posStart;
	bool keo=false;
	public bool tha=false;
	private GameObject effect;
	
	void Start () {
		effect=Resources.Load("effectxong",typeof(GameObject)) as GameObject;
		GetComponent<Collider2D>().enabled=true;
		if(hd1!=null){
			hd1.SetActive(true);
		}
		
	}
	
	void Update () {
		
	}
	void OnMouseDown(){
		if(GetComponent<Collider2D>().enabled==true){
			ControllerSound.sound.Amthanh(1);
			// diemcam's collider comes back at a missed release, or 0.5 s after a successful one
			// in noEffect.
			diemcam.GetComponent<Collider2D>().enabled=false;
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
			diemcam.GetComponent<Collider2D>().enabled=true;
			keo=false;
			hd2.SetActive(false);
			GetComponent<Collider2D>().enabled=false;
			ControllerSound.sound.Amthanh(3);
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
				// After parenting, the zeroed local rotation lines the piece up with the target,
				// and local scale is forced to (1,1,0).
				transform.localEulerAngles=new Vector3(0,0,0);
				transform.localScale=new Vector3(1,1,0);
				StartCoroutine(noEffect());
			}
		}
		
	}
	IEnumerator noEffect(){
		yield return new WaitForSeconds(0.5f);
		ControllerSound.sound.battienCuoi();
		diemcam.GetComponent<Collider2D>().enabled=true;
		// Spawned at the piece's own position, which equals the target's once the 0.5 s snap tween
		// has ended.
		Instantiate(effect,transform.position,Quaternion.identity);
		yield return new WaitForSeconds(0.5f);
		CsLoKeo.lokeo.Bat();
	}
	IEnumerator bayve(){
		yield return new WaitForSeconds(0.3f);
		GetComponent<Collider2D>().enabled=true;
	}
}
