/*
 * Closes a gift-box popup: scale triggers "donghop" on hopQua, hides and shrinks popUpHopQua, then
 * destroys it and calls kickhoatxong on hopQua's HopQuaPopUp. The static tathopqua is only set
 * once this component's Start has run.
 */
using UnityEngine;
using System.Collections;

public class BtXHopQuaLv4 : MonoBehaviour {
	public static BtXHopQuaLv4 tathopqua;

	public GameObject popUpHopQua;
	public GameObject hopQua;
	Transform cha;

	// Use this for initialization
	void Start () {
		tathopqua = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator tat(){
		yield return new WaitForSeconds (0.1f);

		iTween.ScaleTo	(gameObject, iTween.Hash("scale",new Vector3(1,1,0),"time",0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (scale ());
	}
	IEnumerator scale(){
		// The animation gets 2 s, the shrink 0.5 s, and the Invoke adds 0.5 s more, so the popup
		// is destroyed 3 s after this call.
		hopQua.GetComponent<Animator>().SetTrigger("donghop");

		yield return new WaitForSeconds(2);
		popUpHopQua.GetComponent<SpriteRenderer> ().enabled = false;
		iTween.ScaleTo	(popUpHopQua.gameObject, iTween.Hash("scale",new Vector3(0,0,0),"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		Invoke ("chuyensanglamkem", .5f);
	}


	void chuyensanglamkem(){
		Destroy (popUpHopQua.gameObject);
		hopQua.GetComponent<HopQuaPopUp> ().kickhoatxong ();
	}
	
	
	
	
	
	
	
	
	public void xenngag(){
		hopQua.transform.SetParent (cha);
		StartCoroutine (scale());
	}


}
