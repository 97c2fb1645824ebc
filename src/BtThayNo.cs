/*
 * Slides the menu in at Start, then a coroutine moves the five BtIcon objects one at a time to
 * their matching posBt targets, 0.2 s apart and each with a sound. After that it shows the hint
 * and enables this object's collider and animator. A tap turns input off, removes the hint, slides
 * the menu out and brings the choice bar in 0.5 s later. SelectNo swaps the sprite of no. BtX
 * destroys the bar, plays a random reaction and, one second later, enables BtXepRuou on btLy.
 */
using UnityEngine;
using System.Collections;

public class BtThayNo : MonoBehaviour {
	/// <summary>
	/// posBt and BtIcon are paired by index, and next reads indices 0 through 4, so each array
	/// needs at least five entries.
	/// </summary>
	public Transform[] posBt;
	public GameObject[] BtIcon;
	/// <summary>
	/// SelectNo uses its id directly as an index here, so every id the bar sends must be less than
	/// the length of this array.
	/// </summary>
	public Sprite[] anhno;
	public GameObject hd;
	public GameObject menu;
	public GameObject thanhchonNo;
	public GameObject no;
	public GameObject be;
	public GameObject btLy;
	// pos
	public Transform posStarMenu;
	public Transform posTarGetMenu;
	public Transform posthanhchonNo;
	/// <summary>
	/// Loaded at the very start of Start, so it is ready before any selection can happen.
	/// </summary>
	private GameObject effect; 
	void Start () {
		// HieuUng
		effect = Resources.Load ("effectxong", typeof(GameObject)) as GameObject;
		// di chuyen menu
		iTween.MoveTo(menu.gameObject,iTween.Hash(
			"position",posTarGetMenu.position,
			"time",0.5f,
			"easetype",iTween.EaseType.easeOutBounce
			));
		// chay
		StartCoroutine(next());
	}
	IEnumerator next(){
		yield return new WaitForSeconds (0.1f);
		// amthanh
		ControllerSound.sound.Amthanh(3);
		// The first two waits add up to 0.5 s, the length of the menu tween started in Start, so
		// the first icon moves only after the menu has settled.
		yield return new WaitForSeconds (0.4f);
		ControllerSound.sound.Amthanh(1);
		// di chuyen
		iTween.MoveTo(BtIcon[0].gameObject,iTween.Hash(
			"position",posBt[0].position,
			"time",0.2f,
			"easetype",iTween.EaseType.easeOutBounce
			));
		yield return new WaitForSeconds (0.2f);
		ControllerSound.sound.Amthanh(1);
		// di chuyen
		iTween.MoveTo(BtIcon[1].gameObject,iTween.Hash(
			"position",posBt[1].position,
			"time",0.2f,
			"easetype",iTween.EaseType.easeOutBounce
			));
		yield return new WaitForSeconds (0.2f);
		ControllerSound.sound.Amthanh(1);
		// di chuyen
		iTween.MoveTo(BtIcon[2].gameObject,iTween.Hash(
			"position",posBt[2].position,
			"time",0.2f,
			"easetype",iTween.EaseType.easeOutBounce
			));
		yield return new WaitForSeconds (0.2f);
		ControllerSound.sound.Amthanh(1);
		// di chuyen
		iTween.MoveTo(BtIcon[3].gameObject,iTween.Hash(
			"position",posBt[3].position,
			"time",0.2f,
			"easetype",iTween.EaseType.easeOutBounce
			));
		yield return new WaitForSeconds (0.2f);
		ControllerSound.sound.Amthanh(1);
		// di chuyen
		iTween.MoveTo(BtIcon[4].gameObject,iTween.Hash(
			"position",posBt[4].position,
			"time",0.2f,
			"easetype",iTween.EaseType.easeOutBounce
			));
		// Timeline from Start: 0.1 + 0.4 + 4 × 0.2 + 0.7 = 2.0 s before the hint shows and taps
		// are accepted.
		yield return new WaitForSeconds (0.7f);
		// HD
		if(hd != null){
			hd.SetActive (true);
		}
		// hoat dong
		GetComponent<Collider2D>().enabled = true;
		GetComponent<Animator>().enabled = true;
	}
	void Update () {
	
	}
	void OnMouseDown(){
		// The flag is cleared below, so this handler runs once for each time the collider is
		// enabled.
		if(GetComponent<Collider2D>().enabled){
			// am thanh
			ControllerSound.sound.Amthanh(0);
			// xoa hd cham
			if(hd != null){
				Destroy(hd.gameObject);
			}
			// chong bat hoat dong
			GetComponent<Collider2D>().enabled = false;
			// anim
			GetComponent<Animator>().enabled = false;
			// xoay chai vay
			transform.localEulerAngles = new Vector3(0,0,0);
			// di chuyen menu

			iTween.MoveTo(menu.gameObject,iTween.Hash(
				"position",posStarMenu.position,
				"time",0.5f,
				"easetype",iTween.EaseType.easeOutBounce
				));
			// bat popup no
			StartCoroutine(thanhlen());
		}
	}
	IEnumerator thanhlen(){
		// Waits out the 0.5 s exit tween of the menu before the choice bar slides in.
		yield return new WaitForSeconds (0.5f);
		// am thanh
		ControllerSound.sound.Amthanh(3);
		
		iTween.MoveTo(thanhchonNo.gameObject,iTween.Hash(
			"position",posthanhchonNo.position,
			"time",0.5f,
			"easetype",iTween.EaseType.easeOutBounce
			));
	}
	public void SelectNo(int id){
		// hieu ung
		Instantiate(effect,no.transform.position,Quaternion.identity);
		// Only the sprite changes; the effect is spawned first, at the position of no.
		no.GetComponent<SpriteRenderer>().sprite = anhno[id];
	}
	public void BtX(){
		// am thanh
		ControllerSound.sound.Amthanh(4);
		Destroy(thanhchonNo.gameObject);
		Invoke ("tiep", 1f);
		ControllerSound.sound.battiengbecuoi ();
	
		// The roll is 0 to 3, because integer Random.Range leaves out the upper bound: 0 sets
		// VoTay, 1 sets Cuoi, 3 calls TienCuoi, and 2 sets no trigger.
		int anim = Random.Range(0,4);
		if(anim == 0 || anim == 4){
			be.GetComponent<Animator>().SetTrigger("VoTay");
		}else if(anim == 1){
			be.GetComponent<Animator>().SetTrigger("Cuoi");
		}else if(anim == 3){
			ControllerAniTien.tientien.TienCuoi ();
		}
	}
	/// <summary>
	/// If BtXepRuou was disabled since load, enabling it makes Unity run its Start, which slides
	/// its own menu in and starts the next step.
	/// </summary>
	void tiep(){
		// Kich hoat bt Ly
		btLy.GetComponent<BtXepRuou>().enabled = true;
	}
}
