/*
 * Two-phase click control gated by chedo and this object's collider. The first click dims the
 * sprite to half alpha, shows kinhHong, then shows thot after 1 s and swaps cachuachin for caChin
 * after 2 more seconds. After tatbep, the next click restores full alpha, hides kinhHong, swaps
 * canhcuadong for canhcuamo, and after 1 s enables KeoCaChin on cachin.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class BtOnOffMay : MonoBehaviour
{
	public GameObject hd;
	public GameObject kinhHong;
	public GameObject thot;
	public GameObject caChin;
	public GameObject cachuachin;
	public GameObject canhcuadong;
	public GameObject canhcuamo;
    public GameObject cachin;
	private bool chedo;
	void Start()
	{	
		hd.SetActive (true);
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
	}
	/// <summary>
	/// Re-arms the click by turning the collider and Animator back on and switching OnMouseDown to
	/// its second branch.
	/// </summary>
	public void tatbep(){
		hd.SetActive (true);
		chedo = true;
		GetComponent<Collider2D> ().enabled = true;
		GetComponent<Animator> ().enabled = true;
	}
	void Update()
	{	
	}
	void OnMouseDown(){
		if (GetComponent<Collider2D> ().enabled == true && chedo == false) {
			ControllerSound.sound.Amthanh (5);
			hd.SetActive (false);
			GetComponent<Animator> ().enabled = false;
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.5f);
			kinhHong.SetActive (true);
			ControllerAniTien.tientien.TienCuoi ();
			StartCoroutine (next ());
		}

		if (GetComponent<Collider2D> ().enabled == true && chedo == true) {
			ControllerSound.sound.Amthanh (3);
			hd.SetActive (false);
			GetComponent<Animator> ().enabled = false;
			GetComponent<Collider2D> ().enabled = false;
			GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			kinhHong.SetActive (false);
			canhcuadong.SetActive (false);
			canhcuamo.SetActive (true);
			ControllerAniTien.tientien.TienCuoi ();
			StartCoroutine (laycara());
		}
	}
    IEnumerator laycara(){
		yield return new WaitForSeconds (1f);
        cachin.GetComponent<KeoCaChin>().enabled = true;
    }
	IEnumerator next()
	{
		yield return new WaitForSeconds (1f);
		// thot appears 1 s after the click and caChin 3 s after it.
		thot.SetActive (true);

		yield return new WaitForSeconds (2f);
		caChin.SetActive (true);
		Destroy (cachuachin.gameObject);

	}
}
