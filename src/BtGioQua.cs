/*
 * A click sends Gioqua to posStartGioQua. One second later it enables BoxMiengAn on miengngua and
 * keoHoaQua on every cacqua entry, so the items can be dragged. tatkeo undoes the dragging by
 * turning off the collider and keo flag of each item; BoxMiengAn calls it through nutqua.
 */
using UnityEngine;
using System.Collections;

public class BtGioQua : MonoBehaviour {
	public static BtGioQua nutqua;
	public GameObject hd;
	public GameObject Gioqua;
	public GameObject miengngua;
	public Transform posStartGioQua;
	public GameObject[] cacqua;
	// Use this for initialization
	void Start () {
			// nutqua stays null until this Start runs, and any later instance replaces it.
			nutqua = this;
		GetComponent<Animator> ().enabled = true;
		GetComponent<Collider2D> ().enabled = true;
		hd.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if(GetComponent<Collider2D>().enabled==true){
				ControllerSound.sound.Amthanh(2);
			GetComponent<Animator> ().enabled = false;
			GetComponent<Collider2D> ().enabled = false;
			hd.SetActive (false);
			iTween.MoveTo (Gioqua.gameObject, iTween.Hash ("position", posStartGioQua.position,"time",0.5f,"easetype",iTween.EaseType.linear));
				StartCoroutine (bathd ());
		}
	}
	IEnumerator bathd(){
		yield return new WaitForSeconds (1f);
		miengngua.GetComponent<BoxMiengAn> ().enabled = true;
		for (int i=0; i<cacqua.Length; i++) {
			cacqua [i].GetComponent<keoHoaQua> ().enabled = true;
		}
	}
	public void tatkeo()
	{
			for (int a=0; a<cacqua.Length; a++) {
				cacqua [a].GetComponent<Collider2D> ().enabled = false;
				cacqua [a].GetComponent<keoHoaQua> ().keo = false;
		}
	}
}
