/*
 * Salts an item. When the object named Muoi enters the trigger, it is tilted 95 degrees with its
 * animation stopped and the salt effect is shown. Each stay callback raises this sprite's alpha by
 * 0.01, and at full alpha it spawns Star2, awards coins and sends the shaker back. After 1.3 s it
 * unlocks the next tool, loTieu and boxtieu.
 */
using System.Collections;
using UnityEngine;
public class RacMuoiCaBanDau : MonoBehaviour {

	public GameObject hd;
	public GameObject muoieffect;
	public GameObject loTieu;
	public GameObject boxtieu;
	private GameObject effect;
	// Use this for initialization
	void Start () {
		// Prefab loaded from a Resources folder; Instantiate below needs it to exist there.
		effect = Resources.Load ("Star2", typeof (GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		
		if (other.gameObject.name == "Muoi") {
			hd.SetActive (false);
			other.GetComponent<Animator>().enabled = false;
			other.transform.localEulerAngles = new Vector3(0f,0f,95f);
			muoieffect.SetActive(true);
		}
		
	}
	
	void OnTriggerExit2D(Collider2D other){
		
		if (other.gameObject.name == "Muoi") {
			muoieffect.SetActive(false);
			// Resets the tilt only; the Animator disabled on enter stays off.
			other.transform.localEulerAngles = new Vector3(0f,0f,0f);
		}
		
	}
	void OnTriggerStay2D(Collider2D other){
		
		if (other.gameObject.name == "Muoi") {
			Color muoi = GetComponent<SpriteRenderer> ().color;                 
			// Example: starting from alpha 0, about 100 stay callbacks are needed to reach 1, and
			// fewer if the sprite starts partly visible.
			muoi.a += 0.01f;
			GetComponent<SpriteRenderer> ().color = muoi;
			
			if (muoi.a >= 1) {
				
				
				muoieffect.SetActive(false);
				hd.SetActive (false);
				Instantiate(effect, this.transform.position, Quaternion.identity) ;
				ControllerAniTien.tientien.TienCuoi ();
				other.GetComponent<KeoCacVatLv9>().ve();
				// Disabling the collider ends stay callbacks, so this finish block runs once.
				this.GetComponent<Collider2D>().enabled =false;
				StartCoroutine(buoctiep());
			}
		}

	}

	IEnumerator buoctiep (){
		yield return new WaitForSeconds (1.3f);

		loTieu.GetComponent<KeoCacVatLv9>().enabled = true;
		boxtieu.GetComponent<Collider2D> ().enabled = true;

	}
}
