/*
 * Handles a single click: hd is hidden, objChaiRang is shown, and the collider and Animator are
 * turned off so later clicks are ignored. tiep then squashes this object to 0.7 and back to 1 in
 * 0.2 second steps. It bounces objChaiRang to posObj and then calls batdau on the
 * keotuypkemDanhRang of tuypkem.
 */
using UnityEngine;
using System.Collections;

public class BtChaiRang : MonoBehaviour {
	public GameObject objChaiRang;
	public GameObject hd;
	public GameObject tuypkem;
	public Transform posObj;
	// Use this for initialization
	void Start () {
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled == true) {
			ControllerSound.sound.Amthanh(6);
			hd.SetActive(false);
			objChaiRang.SetActive (true);
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<Animator> ().enabled = false;

			iTween.ScaleTo(transform.gameObject, iTween.Hash("scale",new Vector3(0.7f,0.7f,0f),"time",0.2f,"easetype",iTween.EaseType.linear));
		StartCoroutine (tiep ());
		}
	}
	IEnumerator tiep()
	{
		yield return new WaitForSeconds (0.2f);	
			ControllerSound.sound.Amthanh(4);
		iTween.ScaleTo(transform.gameObject, iTween.Hash("scale",new Vector3(1f,1f,0f),"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);	
			ControllerSound.sound.Amthanh(2);
			iTween.MoveTo (objChaiRang.gameObject, iTween.Hash ("position", posObj.position, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		// This one second wait matches the bounce time, so batdau starts only after objChaiRang
		// has landed, 1.4 seconds after the click.
		yield return new WaitForSeconds (1f);	
		tuypkem.GetComponent<keotuypkemDanhRang> ().batdau ();
	}
}
