/*
 * Runs a scripted sequence that moves and scales Tien and drives its animations through the
 * ControllerAniTien singleton. Start flies Tien to pos1. batbox then shrinks it toward pos2 and,
 * after it arrives, shows hd and enables this object's collider and animator. A tap is accepted
 * only while that collider is on: it sends Tien to pos3 and starts tatden. tatden spawns a star
 * effect, destroys anhsang, returns Tien to pos2, bounces menu into place and finally enables
 * BtTuiRang.
 */
using UnityEngine;
using System.Collections;

public class CsTatDen : MonoBehaviour {
	public GameObject Tien;
	public GameObject  hd ;
	public GameObject rem;
	public GameObject menu;
	public GameObject 	anhsang;
	public GameObject Bttuirang;
	public Transform pos1;
	public Transform pos2;
	public Transform pos3;
	public Transform posTartGetMenu;
	GameObject effect;
	// Use this for initialization
	void Start () {
	// Loaded here because tatden instantiates it later; a Resources prefab named "Star2" must
	// exist.
	effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
		ControllerAniTien.tientien.TienBay ();
	iTween.MoveTo(Tien.gameObject, iTween.Hash(
			"position",pos1.position,
			"time",0.5f,
			"easetype",iTween.EaseType.linear));
		StartCoroutine (batbox());
	}

	IEnumerator batbox(){
		// Waits out the 0.5 s move to pos1 so the next tweens on Tien do not overlap it.
		yield return new WaitForSeconds (.5f);
	
		iTween.ScaleTo(Tien.gameObject, iTween.Hash(
			"scale",new Vector3(0.3f,0.3f,0),
			"time",2.5f,
			"easetype",iTween.EaseType.linear));

		iTween.MoveTo(Tien.gameObject, iTween.Hash(
			"position",pos2.position,
			"time",2.5f,
			"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2.5f);
		ControllerAniTien.tientien.TienCuoi ();
		yield return new WaitForSeconds (1);
		hd.SetActive (true);
		this.GetComponent<Collider2D> ().enabled = true;
		this.GetComponent<Animator> ().enabled = true ;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if(this.GetComponent<Collider2D>().enabled ){
			ControllerSound.sound.Amthanh (4);
			ControllerAniTien.tientien.TienBay ();
			// Turning the collider off at once makes the check above fail on any later tap, so
			// tatden runs only once.
			this.GetComponent<Collider2D>().enabled = false;
			this.GetComponent<Animator>().enabled =false;
			Destroy (hd.gameObject);
			iTween.MoveTo(Tien.gameObject, iTween.Hash(
				"position",pos3.position,
				"time",1.5f,
				"easetype",iTween.EaseType.linear));



			iTween.ScaleTo(Tien.gameObject, iTween.Hash(
				"scale",new Vector3(0.2f,0.2f,0f),
				"time",1.5f,
				"easetype",iTween.EaseType.linear));
			StartCoroutine (tatden ());
		}

	}
	IEnumerator tatden(){
		// The 1.5 s wait matches the move and scale toward pos3 started in OnMouseDown.
		yield return new WaitForSeconds (1.5f);
		ControllerAniTien.tientien.Phep ();
		yield return new WaitForSeconds (1);
		Instantiate(effect,transform.position,Quaternion.identity);
		Destroy (anhsang.gameObject);
		yield return new WaitForSeconds (1);
		ControllerSound.sound.Amthanh (3);
		ControllerAniTien.tientien.TienBay ();

		iTween.MoveTo(Tien.gameObject, iTween.Hash(
			"position",pos2.position,
			"time",1.5f,
			"easetype",iTween.EaseType.linear));


		iTween.ScaleTo(Tien.gameObject, iTween.Hash(
			"scale",new Vector3(0.3f,.3f,0),
			"time",1.5f,
			"easetype",iTween.EaseType.linear));
	
			// Waits for the return to pos2 before the menu bounce; BtTuiRang is enabled 1.5 s
			// after that.
			yield return new WaitForSeconds (1.5f);
			ControllerSound.sound.Amthanh (1);
		iTween.MoveTo(menu.gameObject, iTween.Hash(
			"position",posTartGetMenu.position,
			"time",1f,
			"easetype",iTween.EaseType.easeOutBounce));
			ControllerAniTien.tientien.TienCuoi ();
			yield return new WaitForSeconds (1.5f);
			Bttuirang.GetComponent<BtTuiRang> ().enabled = true;




		}
}
