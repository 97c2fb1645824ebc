/*
 * Runs a one-time hand-over from Start. It detaches itself and turns on its Animator and
 * quangsang. After 0.5 s, batdautrao removes quangsang and moves this object onto GayTrenTay while
 * scaling it to zero. One second later, xong shows GayTrenTay with an effectxong burst and
 * destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CsTraoGayPhep : MonoBehaviour {
	public GameObject GayTrenTay;
	public GameObject quangsang;
	Transform cha;
	GameObject effect;
	// Use this for initialization
	void Start () {
		
		this.gameObject.transform.SetParent (cha);
		GetComponent<Animator> ().enabled = true;
		quangsang.SetActive (true);
		StartCoroutine (batdautrao ());
		// Loading after StartCoroutine still works, because batdautrao yields before xong uses
		// effect.
		effect = Resources.Load("effectxong",typeof(GameObject)) as GameObject;
	}
	IEnumerator batdautrao()
	{
		yield return new WaitForSeconds (0.5f);
		Destroy (quangsang.gameObject);
		iTween.MoveTo(transform.gameObject, iTween.Hash("position", GayTrenTay.transform.position,"time",0.1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(transform.gameObject, iTween.Hash("scale", new Vector3(0,0,0),"time",1f,"easetype",iTween.EaseType.linear));
		Invoke ("xong",1f);
	}
	// Update is called once per frame
	void Update () {
		
	}
	void xong()
	{
		ControllerAniTien.tientien.TienCuoi ();
		GayTrenTay.SetActive (true);
		Instantiate (effect, GayTrenTay.transform.position, Quaternion.identity);
		Destroy (this.gameObject);
	}

}
