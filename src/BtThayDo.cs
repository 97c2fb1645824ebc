/*
 * Stays inert until batdau turns on its collider, animation and hd. A press turns all three off
 * again and slides thanhthayDo to vitrithanhthay over 0.5 s, so it acts once per batdau call.
 */
using UnityEngine;

public class BtThayDo : MonoBehaviour {
	public Transform vitrithanhthay;

	public GameObject hd;
	public GameObject thanhthayDo;
	// Use this for initialization
	void Start () {
	
	}

	public void batdau(){
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
		hd.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled) {
			ControllerSound.sound.Amthanh(4);
			GetComponent<Animator> ().enabled = false;
			GetComponent<Collider2D> ().enabled = false;
			hd.SetActive (false);
			ControllerSound.sound.Amthanh(4);
			iTween.MoveTo (thanhthayDo.gameObject, iTween.Hash("position",vitrithanhthay.position,"time",0.5f,"easetype",iTween.EaseType.linear));
		}
	}
}
