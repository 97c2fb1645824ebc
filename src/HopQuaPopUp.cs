/*
 * Runs a gift box popup in stages. Start slides backhopqua into place, and batbox shows hd and
 * enables the collider after 0.5 s. The first tap plays the "mohop" trigger, and 2 s later btx and
 * boxnhanvat appear. The public kickhoatxong shows toanag and starts nemquaa, which sends the box
 * spinning and shrinking to posdequa. effectLen then spawns a second effect and activates load.
 */
using UnityEngine;
using System.Collections;

public class HopQuaPopUp : MonoBehaviour {
	public Transform posBack,posdequa;
	public GameObject backhopqua;
	public GameObject boxnhanvat, hd,btx, toanag;
	public GameObject load;
	GameObject effect;
	/// <summary>
	/// Starts false; once kickhoatxong sets it, nothing here clears it, so OnMouseDown ignores
	/// every later tap.
	/// </summary>
	public bool nemqua = false;
	// Use this for initialization
	void Start () {
		effect = Resources.Load("Star2", typeof(GameObject)) as GameObject;
		iTween.MoveTo(backhopqua.gameObject, iTween.Hash(
			"position",posBack.position,
			"time",0.5f,
			"easetype",iTween.EaseType.linear));
		StartCoroutine (batbox ());
	}
	IEnumerator batbox(){
		yield return new WaitForSeconds (0.5f);
		hd.SetActive (true);
		this.GetComponent<Collider2D> ().enabled = true;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if(this.GetComponent<Collider2D>().enabled && nemqua == false ){
			ControllerSound.sound.Amthanh (0);
			Instantiate (effect, transform.position, Quaternion.identity);
			hd.SetActive (false);
			// Turning the collider off at once keeps repeat taps from restarting "mohop" and
			// batboxnhan.
			this.GetComponent<Collider2D> ().enabled = false;
			this.GetComponent<Animator> ().SetTrigger ("mohop");
			StartCoroutine (batboxnhan ());
		}
	}
	IEnumerator effectLen(){
		// The 1.5 s wait matches the flight to posdequa started in nemquaa.
		yield return new WaitForSeconds (1.5f);
		ControllerAniTien.tientien.TienCuoi ();
		Instantiate (effect, transform.position, Quaternion.identity);
		yield return new WaitForSeconds (3);
		load.SetActive (true);
	}
	IEnumerator batboxnhan(){
		yield return new WaitForSeconds (2);
		btx.SetActive (true);
		boxnhanvat.SetActive(true);

	}
	public void kickhoatxong(){
		Instantiate (effect, transform.position, Quaternion.identity);
		// kickhoatxong re-enables the collider, but nemquaa turns it off again after 2 s; nemqua
		// keeps a tap meanwhile from opening the box again.
		nemqua = true;
		StartCoroutine (nemquaa ());
		boxnhanvat.SetActive(false);
		hd.SetActive (true);
		this.GetComponent<Collider2D> ().enabled = true;
		toanag.SetActive (true);
	
		iTween.ScaleTo(toanag.gameObject, iTween.Hash(
			"scale",new Vector3(1.3f,1.3f,0),
			"time",0.5f,
			"easetype",iTween.EaseType.easeOutBounce));

	}

	IEnumerator nemquaa(){
		yield return new WaitForSeconds (2);
		toanag.SetActive (false);
		this.GetComponent<Animator> ().enabled = false;
		this.GetComponent<Collider2D> ().enabled = false;
		ControllerSound.sound.Amthanh (3);
		iTween.MoveTo(this.transform.gameObject, iTween.Hash(
			"position",posdequa.position,
			"time",1.5f,
			"easetype",iTween.EaseType.easeInBack));
		// Turns toward 720 degrees on z while the box flies and shrinks to 0.15 over the same 1.5
		// s.
		iTween.RotateTo(this.transform.gameObject, iTween.Hash(
			"rotation",new Vector3(0,0,720),
			"time",1.5f,
			"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(this.transform.gameObject, iTween.Hash(
			"scale",new Vector3(0.15f,0.15f,0),
			"time",1.5f,
			"easetype",iTween.EaseType.linear));
		StartCoroutine (effectLen ());
	}
}
