/*
 * Slides this object to posTarGetDia over 0.5 s, then after 1 s enables KeoRangTrongMoi on every
 * rang entry. The second call to xong starts next. That coroutine slides the object back to where
 * it began, enables BtNiengRang on BtNieng and destroys this object.
 */
using UnityEngine;
using System.Collections;

public class DiaTrongRang : MonoBehaviour {
	public static DiaTrongRang dirang;
	public GameObject[] rang;
	public Transform posTarGetDia;
	private Vector3 posStart;
	public GameObject BtNieng;
	GameObject effect;

	private int COunt;
	// Use this for initialization
	void Start () {
		dirang = this;
		effect = Resources.Load("effectxong")as GameObject;
		posStart = transform.position;
		iTween.MoveTo (gameObject, iTween.Hash ("position", posTarGetDia.position, "time", 0.5f, "easetype", iTween.EaseType.linear));
		StartCoroutine (batdau ());
	}

	IEnumerator batdau(){
		yield return new WaitForSeconds (1f);
		for (int i = 0; i < rang.Length; i++) {
			rang [i].GetComponent<KeoRangTrongMoi> ().enabled = true;
		}
	
	}
	// Update is called once per frame
	void Update () {

	}

	public void xong(){
		COunt++;
		// Equality with 2 means only the second call triggers; a third or later call does nothing.
		if (COunt == 2) {
			StartCoroutine(next());
		}
	}

	IEnumerator next(){
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (gameObject, iTween.Hash ("position", posStart, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		BtNieng.GetComponent<BtNiengRang>().enabled = true;
		yield return new WaitForSeconds(1f);
		Destroy(gameObject);
	}
}
