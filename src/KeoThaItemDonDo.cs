/*
 * Drags an item toward vatdich, whose sprite is shown only while the item is held as a drop
 * marker. NhanVatDonDoLv3 sets tha while the item overlaps its chosen object, and the flag is read
 * at release. A miss tweens the item back to where that drag began. A hit turns off vatdich's
 * collider, Animator and sprite, parents the item to it, and 1.5 s later reports to
 * BtXdondo.tatdondo through DemVat.
 */
using UnityEngine;
using System.Collections;

public class KeoThaItemDonDo : MonoBehaviour {
	public GameObject hd;
	public GameObject vatdich;
	
	private Vector2 offset;
	private Vector3 posStart;
	bool keo=false;
	public bool tha=false;
	private GameObject effect;
	
	void Start () {
		effect=Resources.Load("effectxong",typeof(GameObject)) as GameObject;
		GetComponent<Collider2D>().enabled=true;
		if(hd!=null){
			hd.SetActive(true);
		}
		
	}
	
	void Update () {
		
	}
	void OnMouseDown(){
		if(GetComponent<Collider2D>().enabled==true){
			ControllerSound.sound.Amthanh(0);
			if(hd!=null){
				Destroy(hd.gameObject);
			}
			// Taken at each grab, so a miss returns the item to where this drag began rather than
			// its spawn point.
			posStart=transform.position;
			keo=true;
			offset=transform.position-Camera.main.ScreenToWorldPoint(Input.mousePosition);
			vatdich.GetComponent<SpriteRenderer>().enabled=true;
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
			vatdich.GetComponent<SpriteRenderer>().enabled=false;
			GetComponent<Collider2D>().enabled=false;
			ControllerSound.sound.Amthanh(2);
			iTween.MoveTo(transform.gameObject,iTween.Hash("position",posStart,"time",0.3f,"easetype",iTween.EaseType.linear));
			// The collider stays off for the 0.3 s flight and bayve turns it back on.
			StartCoroutine(bayve());
		}else{
			if (tha==true && keo==true){
				ControllerSound.sound.Amthanh(2);
				keo=false;
				vatdich.GetComponent<Collider2D>().enabled=false;
				vatdich.GetComponent<Animator>().enabled=false;
				vatdich.GetComponent<SpriteRenderer>().enabled=false;
				gameObject.transform.SetParent(vatdich.transform);
				GetComponent<Collider2D>().enabled=false;
				GetComponent<Animator>().enabled=false;
				iTween.MoveTo(transform.gameObject,iTween.Hash("position",vatdich.transform.position,"time",0.5f,"easetype",iTween.EaseType.linear));
				// Zeroed local rotation lines the item up with vatdich after parenting.
				transform.localEulerAngles=new Vector3(0,0,0);
				StartCoroutine(noEffect());
			}
		}
		
	}
	IEnumerator noEffect(){
		// The first wait matches the 0.5 s snap tween; DemVat runs one second after the effect.
		yield return new WaitForSeconds(0.5f);
		ControllerSound.sound.battienCuoi();
		Instantiate(effect,transform.position,Quaternion.identity);
		yield return new WaitForSeconds(1f);
		BtXdondo.tatdondo.DemVat();
	}
	IEnumerator bayve(){
		yield return new WaitForSeconds(0.3f);
		GetComponent<Collider2D>().enabled=true;
	}
}
