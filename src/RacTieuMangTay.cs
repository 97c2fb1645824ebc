/*
 * Handles two steps on one trigger. While TieuBac overlaps, smoke and the effect show and Dem
 * counts stay callbacks; at 80 the pepper is destroyed, coins are awarded, and chaiSua appears
 * after 1.3 s. When HopSuaDoMang enters, it is locked, tilted 95 degrees and moved to possuado.
 * buoctiep then runs the pour sequence and turns off the stove through BtBatBepMang.
 */
using System.Collections;
using UnityEngine;
public class RacTieuMangTay : MonoBehaviour {
	
	public GameObject hd;
	public GameObject muoieffect;
	public GameObject khoi;

	public GameObject bttatBep;

	public GameObject chaiSua;

	public GameObject lapchai;
	public GameObject suado;
	public Transform possuado;

	private GameObject effect;

	/// <summary>
	/// Counts callbacks, not seconds; == 80 fires once because Dem is never reset.
	/// </summary>
	private int Dem = 0;
	// Use this for initialization
	void Start () {
		effect = Resources.Load ("Star2", typeof (GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter2D(Collider2D other){
		
		if (other.gameObject.name == "TieuBac") {
			hd.SetActive (false);
			khoi.SetActive(true);
			other.GetComponent<Animator>().enabled = false;
			other.transform.localEulerAngles = new Vector3(0f,0f,95f);
			muoieffect.SetActive(true);
		}

		// This collider is not disabled when the pepper step ends, which lets the milk box later
		// enter this same trigger.
		if(other.gameObject.name == "HopSuaDoMang"){

			ControllerAniTien.tientien.TienCuoi ();
			hd.SetActive (false);
			other.GetComponent<Collider2D>().enabled = false;
			// Clearing keo stops the box's own drag handling so the tween below isn't fought by
			// the mouse.
			other.GetComponent<KeoCacVatLv9>().keo = false;
			iTween.MoveTo(other.gameObject, iTween.Hash("position", possuado.position,"time", 0.5f,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(other.gameObject, iTween.Hash ("rotation",  new Vector3(0f,0f,95f) ,"time",  0.5f,"easetype",iTween.EaseType.linear));

			StartCoroutine(buoctiep());

		}
		
	}
	
	void OnTriggerExit2D(Collider2D other){
		
		if (other.gameObject.name == "TieuBac") {
			muoieffect.SetActive(false);
			other.transform.localEulerAngles = new Vector3(0f,0f,0f);
		}
		
	}

	
	void OnTriggerStay2D(Collider2D other){
		
		if (other.gameObject.name == "TieuBac") {
			Dem++;

			if (Dem == 80){
				Destroy(other.gameObject);
				hd.SetActive (false);
				Instantiate(effect, this.transform.position, Quaternion.identity) ;
				ControllerAniTien.tientien.TienCuoi ();
				StartCoroutine(buoctiep2());
			}

		}
		
	}
	IEnumerator buoctiep2 (){

		yield return new WaitForSeconds (1.3f);
		chaiSua.SetActive(true);
	}

	/// <summary>
	/// Timeline: at 0.5 s the bottle is swapped for the pour, at 2.5 s chaiSua is removed, and at
	/// 3.5 s the stove is turned off before this object destroys itself.
	/// </summary>
	IEnumerator buoctiep (){
		yield return new WaitForSeconds (0.5f);

		lapchai.SetActive (false);
		suado.SetActive(true);

		yield return new WaitForSeconds (2f);

		Instantiate(effect, this.transform.position, Quaternion.identity) ;
		Destroy (chaiSua.gameObject);	


		yield return new WaitForSeconds (1f);

		bttatBep.GetComponent<BtBatBepMang>().TatBep();

		Destroy (gameObject);
	}
}
