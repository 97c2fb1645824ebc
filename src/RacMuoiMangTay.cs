/*
 * Salts a vegetable dish by overlap time. Dem counts stay callbacks while Muoi overlaps, and at
 * exactly 80 it destroys the shaker, spawns Star2 and awards coins. It then swaps every toi sprite
 * to toichin and each mangtaychuachin sprite to the matching mangchin entry. After 1.3 s it
 * restarts loTieu's drag script, hands it this hint and destroys itself.
 */
using System.Collections;
using UnityEngine;
public class RacMuoiMangTay : MonoBehaviour {

	public GameObject hd;
	public GameObject muoieffect;
	public GameObject loTieu;

	private GameObject effect;

	/// <summary>
	/// Never reset, and the check is for equality, so the finish fires once at the 80th callback.
	/// </summary>
	private int Dem = 0;

	public GameObject[] toi;
	public Sprite toichin;

	public GameObject[] mangtaychuachin;//chua cat
	public Sprite[] mangchin;
	// Use this for initialization
	void Start () {
		effect = Resources.Load ("Star2", typeof (GameObject)) as GameObject;
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other){
		
		if (other.gameObject.name == "Muoi") {
			hd.SetActive (false);
			other.GetComponent<Animator>().enabled = false;
			other.transform.localEulerAngles = new Vector3(0f,0f,95f);
			muoieffect.SetActive(true);
		}
		
	}
	
	void OnTriggerExit2D(Collider2D other){
		
		if (other.gameObject.name == "Muoi") {
			muoieffect.SetActive(false);
			other.transform.localEulerAngles = new Vector3(0f,0f,0f);
		}
		
	}
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.name == "Muoi") {
			Dem++;

			if(Dem == 80){
				Destroy(other.gameObject);
				hd.SetActive (false);
				Instantiate(effect, this.transform.position, Quaternion.identity) ;
				ControllerAniTien.tientien.TienCuoi ();
				this.GetComponent<Collider2D>().enabled =false;
				StartCoroutine(buoctiep());

				for (int i = 0 ; i < toi.Length ; i++){
					toi[i].GetComponent<SpriteRenderer>().sprite = toichin;
				}

				for (int i = 0 ; i < mangtaychuachin.Length ; i++){
					// mangchin is read at the same index, so it needs at least as many entries as
					// mangtaychuachin.
					mangtaychuachin[i].GetComponent<SpriteRenderer>().sprite = mangchin[i];
				}

			}
		}
		
	}
	
	IEnumerator buoctiep (){
		yield return new WaitForSeconds (1.3f);
		
		
		loTieu.GetComponent<KeoCacVatLv9>().khoidong();
		loTieu.GetComponent<KeoCacVatLv9>().domangtay = true; 
		// Passes this hint to loTieu before this object is destroyed; setting hd2 on a live
		// component keeps the reference after Destroy.
		loTieu.GetComponent<KeoCacVatLv9>().hd2 = hd; 

		Destroy (gameObject);
	}

}
