/*
 * Animates a letter on scene start. It flies from its start spot to postarGet and scales up.
 * batbox then lights quangsang and shows nenden and effectThuCuon, and only after about 1.2 s
 * turns on the collider and Animator so the letter can be clicked. A click opens it once, swapping
 * to the thumo sprite and showing btship. next, public and reachable through thuthu, rolls the
 * letter back to posStart while shrinking it. sangbuoc then spawns effectxong, brings Tien to
 * posTien, plays TienCuoi, shows menu and destroys the letter. thuthu holds the latest instance,
 * set in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DocThu : MonoBehaviour {

	public static DocThu thuthu;
	GameObject effect;
	Vector3 posStart;
	public Sprite thumo;
	public Sprite thucuon;
	public Transform posTien;
	public GameObject postarGet;
	public GameObject quangsang;
	public GameObject effectThuCuon;
	public GameObject nenden;
	public GameObject btship;
	public GameObject Tien;
	public GameObject menu;
	public GameObject hd;
	void Start () {
		thuthu = this;
		// Remembered so next can send the letter back where it came from.
		posStart = transform.position;
		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo(transform.gameObject, iTween.Hash("position", postarGet.transform.position,"time",1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(1f,1f,0),"time",1f,"easetype",iTween.EaseType.linear));
		StartCoroutine (batbox ());

	}
	IEnumerator batbox()
	{
		yield return new WaitForSeconds (0.7f);
		quangsang.SetActive (true);
		yield return new WaitForSeconds (0.2f);
		nenden.SetActive (true);
		effectThuCuon.SetActive (true);
		iTween.ScaleTo(quangsang.gameObject, iTween.Hash("scale", new Vector3(1f,1f,0),"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		// Clicks are ignored until here, because OnMouseDown checks this collider.
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (1f);
		// A click in the 1 s before this step destroys hd, hence the null check.
		if(hd!=null){
			hd.SetActive (true);
		}
		yield return new WaitForSeconds (1f);
		if (quangsang != null) {
			quangsang.SetActive (false);
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown()
	{
		if (GetComponent<Collider2D> ().enabled == true) {
			ControllerSound.sound.Amthanh (0);
			GetComponent<AudioSource> ().Play ();
			if (hd != null) {
				Destroy (hd.gameObject);
			}
			// Turning the collider off makes the open step run only once.
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<Animator> ().SetTrigger ("mo");
			effectThuCuon.SetActive (false);
			GetComponent<SpriteRenderer> ().sprite = thumo;
			btship.SetActive (true);
		}
	}
	public void next()
	{
		ControllerSound.sound.Amthanh (1);
		GetComponent<Animator> ().enabled = false;
		GetComponent<SpriteRenderer> ().sprite = thucuon;
		iTween.MoveTo(transform.gameObject, iTween.Hash("position", posStart,"time",1f,"easetype",iTween.EaseType.easeInBack));
		iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(0,0,0),"time",1f,"easetype",iTween.EaseType.linear));
		StartCoroutine (sangbuoc ());
	}
	IEnumerator sangbuoc()
	{
		yield return new WaitForSeconds (1f);
		effect = Resources.Load("effectxong",typeof(GameObject)) as GameObject;
		Instantiate (effect, transform.position, Quaternion.identity);
		yield return new WaitForSeconds (1f);
		ControllerSound.sound.Amthanh (1);
		iTween.MoveTo(Tien.gameObject, iTween.Hash("position", posTien.position,"time",0.8f,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds (1f);
		ControllerAniTien.tientien.TienCuoi ();
		menu.SetActive (true);
		yield return new WaitForSeconds (1f);
		Destroy (this.gameObject);
			

	}



}
