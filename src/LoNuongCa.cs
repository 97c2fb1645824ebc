/*
 * Drives an oven door in two states held in chedo. The first click opens the door and, 0.5 s
 * later, enables dragging on boxkeoDia. When that box enters this trigger, it is locked in, shrunk
 * and moved to posDIa, and bamDong re-arms the oven after 1 s. The next click closes the door, and
 * 1 s later it enables the BtOnOffMay button.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class LoNuongCa : MonoBehaviour {

	public GameObject hdbam;
	public GameObject hdchodiavao;
	
	public GameObject cuadong;
	public GameObject cuamo;

	public GameObject boxkeoDia;
	public GameObject btOnOff;

	public Transform posDIa;

	/// <summary>
	/// False means the door is waiting to be opened; true means the dish is inside and the next
	/// click closes the door.
	/// </summary>
	bool chedo = false;
	// Use this for initialization
	void Start () {
		hdbam.SetActive (true);

		StartCoroutine (batbox());
	}

	IEnumerator batbox(){

		yield return new WaitForSeconds (0.5f);
		// The collider becomes clickable only after this 0.5 s delay from Start.
		this.GetComponent<Collider2D>().enabled =true;

	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		
		if (this.GetComponent<Collider2D>().enabled == true && chedo == false) {
			hdbam.SetActive(false);
			ControllerSound.sound.Amthanh(0);

			chedo = true;
			this.GetComponent<Collider2D>().enabled =false;
			cuadong.SetActive(false);
			cuamo.SetActive(true);

			StartCoroutine (hdkeodiaca());


		}

		// This check runs after the first block, but that block has already disabled the collider,
		// so a single click never opens and closes the door at once.
		if (this.GetComponent<Collider2D>().enabled == true && chedo == true) {
			ControllerSound.sound.Amthanh(0);
			hdbam.SetActive(false);
			this.GetComponent<Collider2D>().enabled =false;
			cuadong.SetActive(true);
			cuamo.SetActive(false);

			StartCoroutine (batbeplen());
		}
		
		
		
	}

	IEnumerator batbeplen(){
		
		yield return new WaitForSeconds (1f);
		
		btOnOff.GetComponent<BtOnOffMay>().enabled =true;
		
	}

	IEnumerator hdkeodiaca (){

		yield return new WaitForSeconds (0.5f);
		
		boxkeoDia.GetComponent<KeoDiaVaoLo>().enabled =true;
	}
	void OnTriggerEnter2D (Collider2D other){

		// Matches by object name, so renaming the dish object in the scene breaks the drop.
		if (other.gameObject.name == "boxKeoDia"){

			this.GetComponent<Collider2D>().enabled = false;
			ControllerSound.sound.Amthanh(1);
			hdbam.SetActive(false);
			// With keo cleared, KeoDiaVaoLo's OnMouseUp does nothing, so the dish stays at posDIa
			// instead of tweening back to its start.
			boxkeoDia.GetComponent<KeoDiaVaoLo>().keo =false;
			hdchodiavao.SetActive(false);
			other.GetComponent<Collider2D>().enabled = false;
			iTween.ScaleTo (other.gameObject , iTween.Hash ("scale", new Vector3 (0.4f, 0.4f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (other.gameObject , iTween.Hash ("position", posDIa.position , "time",  0.5f, "easetype",iTween.EaseType.linear));

			StartCoroutine(bamDong());
		}

	}

	IEnumerator bamDong (){
		
		yield return new WaitForSeconds (1f);
		this.GetComponent<Collider2D>().enabled = true;
		chedo = true;
		hdbam.SetActive(true);

	}

}
