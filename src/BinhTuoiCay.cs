/*
 * Lets a watering object be pressed, dragged and returned. Start makes tien face the other way and
 * tweens it to postaGettienbayqua. Start also enables this object's collider and animator. A press
 * records posStar and the pointer offset, scales the object up and sets keo, which the drag and
 * release handlers check. A release shrinks it, parents it under thanhmenu and tweens it back,
 * then re-enables input. xong is called from outside and returns it the same way, but leaves the
 * collider and animator off.
 */
using UnityEngine;
using System.Collections;

public class BinhTuoiCay : MonoBehaviour {
public GameObject hd;
public GameObject water;
public GameObject thanhmenu;
public GameObject tien;
public GameObject postaGettienbayqua;
public GameObject effect;

/// <summary>
/// True only from an accepted press until the release or xong, and gates both dragging and the
/// release sequence.
/// </summary>
public bool keo;
private Transform cha;
private Vector3 posStar;
/// <summary>
/// World-space gap between the object and the pointer at press time. Keeping it stops the object's
/// centre from jumping onto the pointer.
/// </summary>
private Vector2 offset;


	// Use this for initialization
	void Start () {
	Batdau();
	}

	void Batdau(){
		tien.transform.eulerAngles=new Vector3(0f , 180f ,0f);
		ControllerAniTien.tientien.TienBay();
	effect.SetActive(true);
		// The 4-second move matches the 4-second Invoke below, so effect turns off as tien
		// arrives.
		iTween.MoveTo(tien.gameObject, iTween.Hash("position", postaGettienbayqua.transform.position, "time", 4f, "easetype", iTween.EaseType.linear));
		CsRaVaoMenu.menu.raMenu();
		
		GetComponent<Collider2D>().enabled=true;
		GetComponent<Animator>().enabled=true;
		hd.SetActive(true);
		Invoke("tatsao", 4f);

	}

	void tatsao (){
		effect.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		// The collider stays disabled during the return in tranbox, so presses made then are
		// ignored.
		if(GetComponent<Collider2D>().enabled==true){
		posStar=transform.position;
		hd.SetActive(false);
		offset= transform.position- Camera.main.ScreenToWorldPoint(Input.mousePosition);
		gameObject.transform.SetParent(cha);
		CsRaVaoMenu.menu.vaoMenu();
		water.SetActive(true);
		GetComponent<Animator>().SetTrigger("tuoi");
		// Grows to full size while dragged. Each return path later shrinks it again.
		iTween.ScaleTo(transform.gameObject, iTween.Hash("scale",new Vector3(1f,1f,0f),"time",0.3f,"easetype",iTween.EaseType.linear));
		keo=true;
		}
	}

	void OnMouseDrag(){
		if(keo==true){
		Vector2 curScreenPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector2(curScreenPoint.x, curScreenPoint.y ) + offset;
		}
	}

	void OnMouseUp(){
		if(keo==true){
		keo=false;
		// Disabling the collider first blocks new presses until tranbox re-enables it 0.6 s later.
		GetComponent<Collider2D>().enabled=false;
		water.SetActive(false);
		GetComponent<Animator>().SetTrigger("macdinh");
		iTween.ScaleTo(transform.gameObject, iTween.Hash("scale",new Vector3(0.2528964f,0.2528964f,0f),"time",0.3f,"easetype",iTween.EaseType.linear));
		CsRaVaoMenu.menu.raMenu();
		StartCoroutine(tranbox());
		}
	}

	/// <summary>
	/// Waits for the 0.3 s shrink, parents the object under thanhmenu, then tweens it to posStar
	/// over 0.3 s. It re-enables the collider only after the object has arrived, 0.6 s after
	/// release.
	/// </summary>
	IEnumerator tranbox(){
		yield return new WaitForSeconds(0.3f);
		gameObject.transform.SetParent(thanhmenu.transform);
		hd.SetActive(true);
		
		GetComponent<Animator>().enabled=true;
		iTween.MoveTo(transform.gameObject, iTween.Hash("position", posStar, "time", 0.3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		GetComponent<Collider2D>().enabled=true;
	}

	/// <summary>
	/// Clearing keo stops an ongoing drag and makes OnMouseUp do nothing. The end scale 0.2825531
	/// differs from 0.2528964 on a normal release.
	/// </summary>
	public void xong(){
		keo=false;
		water.SetActive(false);
		GetComponent<Animator>().enabled=false;
		transform.eulerAngles=new Vector3(0f , 0f ,0f);
		iTween.ScaleTo(transform.gameObject, iTween.Hash("scale",new Vector3(0.2825531f,0.2825531f,0f),"time",0.3f,"easetype",iTween.EaseType.linear));
		CsRaVaoMenu.menu.raMenu();
		StartCoroutine(travitri());
	}

	/// <summary>
	/// Does the same return as tranbox, but leaves hd and the collider untouched, so the object
	/// stays inert at posStar.
	/// </summary>
	IEnumerator travitri () {
		yield return new WaitForSeconds(0.3f);
		
		gameObject.transform.SetParent(thanhmenu.transform);
		iTween.MoveTo( transform.gameObject, iTween.Hash("position", posStar, "time", 0.3f, "easetype", iTween.EaseType.linear));
	}

}
