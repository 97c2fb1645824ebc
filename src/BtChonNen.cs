/*
 * After a one-second wait, slides the menu in and then enables this object's collider and animator
 * so it can be tapped. A tap turns input off, removes the hint, slides the menu back out and, half
 * a second later, slides the background bar in. selectNen shows one entry of nen, hides the others
 * and spawns the effect loaded in chay. BtX destroys the bar, plays a random reaction and shows
 * iconPopUpVM one second later.
 */
using UnityEngine;
using System.Collections;

public class BtChonNen : MonoBehaviour {
	public GameObject menu;
	public GameObject hd;
	public GameObject thanhChonNen;
	public GameObject be;
	public GameObject iconPopUpVM;
	// position
	public Transform posTarGetMenu;
	public Transform posStarMenu;
	public Transform posTatGetThanhNen;
	public GameObject[] nen;
	/// <summary>
	/// Stays null until chay has passed its first one-second wait, because it is only loaded there.
	/// </summary>
	private GameObject effect;
	void Start(){
		StartCoroutine(chay());
	}
	IEnumerator chay(){
		yield return new WaitForSeconds (1f);
		// Hieu Ung 
		effect = Resources.Load ("Star2", typeof(GameObject)) as GameObject;
		// Am Thanh
		ControllerSound.sound.Amthanh(3);
		// Di chuyen menu
		iTween.MoveTo(menu.gameObject,iTween.Hash(
			"position",posTarGetMenu.position,
			"time",0.5f,
			"easetype",iTween.EaseType.easeOutBounce
			));
		yield return new WaitForSeconds (0.5f);
		// Input is turned on only after the menu's 0.5 s tween has finished, so a tap cannot start
		// the exit tween while the entry tween is still running.
		GetComponent<Collider2D>().enabled = true;
		GetComponent<Animator>().enabled = true;
		if(hd != null){
			hd.SetActive (true);
		}
	}
	void Update () {
	
	}
	void OnMouseDown(){
		// This flag also guards the handler: it is cleared below, so the tap runs once for each
		// time the collider is enabled.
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
			// Goi ham bat popUp thanh chon nen
			StartCoroutine(thanhchonra());
		}
	}
	IEnumerator thanhchonra(){
		// Matches the 0.5 s exit tween of the menu, so the bar comes in only after the menu has
		// left.
		yield return new WaitForSeconds (0.5f);
		// am thanh
		ControllerSound.sound.Amthanh(3);

		iTween.MoveTo(thanhChonNen.gameObject,iTween.Hash(
			"position",posTatGetThanhNen.position,
			"time",0.5f,
			"easetype",iTween.EaseType.easeOutBounce
			));
	}
	// chon nen
	public void selectNen(int id){
		ControllerSound.sound.Amthanh(6);
		// nen[id] is read here before the loop, so an id outside the array throws before anything
		// is shown or hidden.
		Instantiate(effect,nen[id].transform.position,Quaternion.identity);
		// chon nen
		for(int i = 0;i < nen.Length;i++){
			// Example: with four entries and id 2, nen[2] is activated and nen[0], nen[1] and
			// nen[3] are deactivated.
			if(id == i){
				nen[id].SetActive(true);
			}else{
				nen[i].SetActive(false);
			}
		}
	}
	public void BtX(){
		// am thanh
		ControllerSound.sound.Amthanh(4);
		ControllerSound.sound.battiengbecuoi ();
		Destroy(thanhChonNen.gameObject);
		// Invoke finds the method by its name, so renaming tiep silently stops the popup icon from
		// appearing.
		Invoke ("tiep", 1f);
		// Integer Random.Range leaves out the upper bound, so the roll is 0 to 3: 0 sets VoTay, 1
		// sets Cuoi, 3 calls TienCuoi, and 2 sets no trigger.
		int anim = Random.Range(0,4);
		if(anim == 0 || anim == 4){
			be.GetComponent<Animator>().SetTrigger("VoTay");
		}else if(anim == 1){
			be.GetComponent<Animator>().SetTrigger("Cuoi");
		}else if(anim == 3){
			ControllerAniTien.tientien.TienCuoi ();
		}
	}
	void tiep(){
		iconPopUpVM.SetActive (true);
	}
}
