/*
 * Makes this sprite fade in while the object named DauAn is held over it, tilting that bottle and
 * showing muoieffect. Once it is fully opaque, it sends the bottle back, plays the reward and
 * enables LoNuongCa 1.3 s later.
 */
using UnityEngine;
using System.Collections;

public class DoDauAnCaBanDau : MonoBehaviour {
	public GameObject hd;
	public GameObject muoieffect;
	GameObject effect;
	public GameObject lo;
	public Sprite chaidung;
	public Sprite chainghieg;
	// Use this for initialization
	void Start () {
		effect =Resources.Load ("Star2",typeof(GameObject)) as GameObject;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.name == "DauAn") {
			hd.SetActive(false);
			other.GetComponent<Animator>().enabled=false;
			other.GetComponent<SpriteRenderer> ().sprite = chainghieg;
			muoieffect.SetActive (true);
		}
	}
	void OnTriggerExit2D(Collider2D other){
		if (other.gameObject.name == "DauAn") {
			other.GetComponent<SpriteRenderer> ().sprite = chaidung;
			muoieffect.SetActive (false);
		}
	}
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.name == "DauAn") {
			Color a = GetComponent<SpriteRenderer> ().color;
			// Alpha grows by 0.005 for each physics step of overlap, so from 0 it takes 200 steps
			// to reach 1. Leaving and re-entering keeps the alpha already reached.
			a.a+= 0.005f;
			GetComponent<SpriteRenderer> ().color = a;
			if (a.a >= 1) {
				other.GetComponent<SpriteRenderer> ().sprite = chaidung;
				muoieffect.SetActive(false);
				hd.SetActive(false);
				Instantiate (effect, transform.position, Quaternion.identity);
				other.GetComponent<KeoDauOliuLv9>().ve();
				// Disabling the collider makes this completion branch run only once.
				GetComponent<Collider2D>().enabled=false;
				ControllerAniTien.tientien.TienCuoi ();
				StartCoroutine(buoctiep());
			}
		}
	}
	IEnumerator buoctiep(){
		yield return new WaitForSeconds(1.3f);
		lo.GetComponent<LoNuongCa> ().enabled = true;
	}
}
