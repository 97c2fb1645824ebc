using UnityEngine;
using System.Collections;

/// <summary>
/// Button that opens the glass popup; enabled by BtThayNo once the bow step is closed.
/// </summary>
public class BtXepRuou : MonoBehaviour {
	public GameObject menu;
	public GameObject hd;
	public GameObject popUpXep;
	// position menu
	public Transform posTarGetMenu;
	public Transform posStarMenu;
	// Use this for initialization
	void Start () {
		// di chuyen menu
		iTween.MoveTo(menu.gameObject,iTween.Hash(
			"position",posTarGetMenu.position,
			"time",0.5f,
			"easetype",iTween.EaseType.easeOutBounce
			));
		// Hoat dong chay
		StartCoroutine(chay());
	}
	/// <summary>
	/// Taps are accepted 0.5 s after start, once the menu has arrived.
	/// </summary>
	IEnumerator chay(){
		yield return new WaitForSeconds (0.2f);
		// am thanh
		ControllerSound.sound.Amthanh(3);
		// hoat dong
		yield return new WaitForSeconds (0.3f);
		GetComponent<Collider2D>().enabled = true;
		GetComponent<Animator>().enabled = true;
		if(hd != null){
			hd.SetActive (true);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		// First tap disables the collider so the popup can open only once.
		if(GetComponent<Collider2D>().enabled){
			// am thanh
			ControllerSound.sound.Amthanh(0);
			// chong double tap
			GetComponent<Collider2D>().enabled = false;
			GetComponent<Animator>().enabled = false;
			// dich vay hd
			if(hd != null){
				Destroy(hd.gameObject);
			}
			// Xoay chai
			transform.localEulerAngles = new Vector3(0,0,0);
			// Menu di chuyen ra ngoai
			
			iTween.MoveTo(menu.gameObject,iTween.Hash(
				"position",posStarMenu.position,
				"time",0.5f,
				"easetype",iTween.EaseType.easeOutBounce
				));
			StartCoroutine(batpopUp());
		}
	}
	/// <summary>
	/// Popup appears after the 0.5 s menu exit tween.
	/// </summary>
	IEnumerator batpopUp(){
		yield return new WaitForSeconds (0.5f);
		// mo popuup
		popUpXep.SetActive(true);
	}
}
