/*
 * Peppers a fish. The object named TieuBac is tilted 95 degrees with its animation stopped while
 * it overlaps the trigger. Each stay callback adds 0.01 alpha to this sprite, and at alpha 1 it
 * awards coins, spawns Star2 and sends the pepper back with ve. After 1.3 s it enables the
 * olive-oil bottle's drag script and the collider of its drop box.
 */
using System.Collections;
using UnityEngine;
public class RacTieuCaBanDau : MonoBehaviour {

	public GameObject hd;
	public GameObject muoieffect;
	public GameObject chaiDau;
	public GameObject boxChaiDau;
	private GameObject effect;
	// Use this for initialization
	void Start () {
		// Star2 must exist under a Resources folder for the Instantiate call below.
		effect = Resources.Load ("Star2", typeof (GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		
		if (other.gameObject.name == "TieuBac") {
			hd.SetActive (false);
			other.GetComponent<Animator>().enabled = false;
			other.transform.localEulerAngles = new Vector3(0f,0f,95f);
			muoieffect.SetActive(true);
		}
		
	}
	
	void OnTriggerExit2D(Collider2D other){
		
		if (other.gameObject.name == "TieuBac") {
			muoieffect.SetActive(false);
			other.transform.localEulerAngles = new Vector3(0f,0f,0f);
		}
		
	}

	void OnTriggerStay2D(Collider2D other){
		
		if (other.gameObject.name == "TieuBac") {
			Color muoi = GetComponent<SpriteRenderer> ().color;                 
			// Example: from alpha 0.5, about 50 stay callbacks bring it to 1.
			muoi.a += 0.01f;
			GetComponent<SpriteRenderer> ().color = muoi;
			
			if (muoi.a >= 1) {
				ControllerAniTien.tientien.TienCuoi ();
				
				muoieffect.SetActive(false);
				hd.SetActive (false);
				Instantiate(effect, this.transform.position, Quaternion.identity) ;
				
				other.GetComponent<KeoCacVatLv9>().ve();
				// Turning off the collider stops further stay callbacks, so the finish runs only
				// once.
				this.GetComponent<Collider2D>().enabled =false;
				StartCoroutine(buoctiep());
			}
		}
		
	}
	
	IEnumerator buoctiep (){
		yield return new WaitForSeconds (1.3f);
		
		chaiDau.GetComponent<KeoDauOliuLv9>().enabled = true;
		boxChaiDau.GetComponent<Collider2D> ().enabled = true;

	}
}
